/*
 * Generic CRUD service that wraps an entity repository with transaction handling, overridable
 * validation and before/after hooks, and change events. Add, update and delete open their own
 * database transaction only when the context has none active, and otherwise run inside the
 * caller's and leave commit and rollback to it. Each of these writes runs validate, then the
 * before-hook, then the repository call, then the after-hook, commits, and only then raises the
 * matching event carrying the entity id. Reads and counts go straight to the repository, except
 * paging, which first counts the items and clamps the page number against that count.
 */
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.Core.ValueObjects;
using Bralebex.Events.Events;
using Bralebex.Events.Interfaces;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Storage;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Bralebex.Persistence.Services
{
    /// <summary>
    /// TEntity must derive from BaseDbEntity, whose nullable Id decides between create and update
    /// in SaveAsync and SaveManyAsync.
    /// </summary>
    public class DBBaseEntityService<TEntity> where TEntity : BaseDbEntity
    {
        protected readonly AppDbContext _dbContext;
        protected readonly IBaseEntityRepository<TEntity> _repository;
        protected readonly IEntityEventStore _entityEventStore;
        /// <summary>
        /// Transactions are opened on _dbContext, so repository writes are covered by them only
        /// when the repository uses this same context instance.
        /// </summary>
        public DBBaseEntityService(AppDbContext dbContext,
            IBaseEntityRepository<TEntity> repository,
            IEntityEventStore entityEventStore)
        {
            _dbContext = dbContext;
            _repository = repository;
            _entityEventStore = entityEventStore;
        }

        /// <summary>
        /// Validate hooks run first inside the write's transaction; a subclass rejects an entity by
        /// throwing, which rolls back and rethrows, or in SaveManyAsync skips that entity.
        /// </summary>
        protected virtual Task ValidateCreateAsync(TEntity entity)
        {
            return Task.CompletedTask;
        }

        protected virtual Task ValidateUpdateAsync(TEntity entity)
        {
            return Task.CompletedTask;
        }

        protected virtual Task ValidateDeleteAsync(TEntity entity)
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// Before/after hooks run in the same transaction as the repository write, so anything they
        /// write is committed or rolled back with it; the defaults do nothing.
        /// </summary>
        protected virtual Task BeforeCreateAsync(TEntity entity)
        {
            return Task.CompletedTask;
        }

        protected virtual Task AfterCreateAsync(TEntity entity)
        {
            return Task.CompletedTask;
        }

        protected virtual Task BeforeUpdateAsync(TEntity entity)
        {
            return Task.CompletedTask;
        }

        protected virtual Task AfterUpdateAsync(TEntity entity)
        {
            return Task.CompletedTask;
        }

        protected virtual Task BeforeDeleteAsync(TEntity entity)
        {
            return Task.CompletedTask;
        }

        protected virtual Task AfterDeleteAsync(TEntity entity)
        {
            return Task.CompletedTask;
        }

        public async Task<TEntity?> FindByIdAsync(Guid id, string[]? includes = null)
        {
            return await _repository.FindByIdAsync(id, includes);
        }

        public async Task<List<TEntity>> GetByIdsAsync(IEnumerable<Guid> ids, string[]? includes = null)
        {
            return await _repository.GetByIdsAsync(ids, includes);
        }

        public async Task<List<TEntity>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
        {
            return await _repository.GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
        }

        public async Task<List<TEntity>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
        {
            return await _repository.GetAllAsync(includes, includeDeleted);
        }

        public async Task<int> GetCountAsync(string? search = null)
        {
            return await _repository.GetCountAsync(search);
        }

        public async Task<PaginatedResult<TEntity>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null,
            string[]? includes = null)
        {
            return await GetPaginatedAsync(pageNumber, pageSize, search, null, includes);
        }

        /// <summary>
        /// A page number of -1 means the last page; any other value is clamped into the range 1 to
        /// totalPages.
        /// </summary>
        public async Task<PaginatedResult<TEntity>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null,
            List<OrderCriterion<TEntity>>? orderCriteria = null, string[]? includes = default)
        {
            // The total is counted with the same search string as the page query, so TotalItems
            // and TotalPages describe the searched set.
            int totalItemCount = await _repository.GetCountAsync(search);
            // Example: 45 items with pageSize 10 gives 4.5, which rounds up to 5 pages.
            int totalPages = (int)Math.Ceiling(totalItemCount / (double)pageSize);

            // With no matching items the count gives 0 pages; forcing 1 keeps page 1 valid, so an
            // empty first page is returned.
            if (totalPages <= 0) totalPages = 1;

            if (pageNumber == -1)
                pageNumber = totalPages;

            // Example: pageNumber 9 with 5 pages becomes 5; 0, or a negative other than -1, falls
            // through to the next check and becomes 1.
            pageNumber = Math.Min(pageNumber, totalPages);

            if (pageNumber < 1) pageNumber = 1;

            List<TEntity> items = [];

            // A failing page query is written to the console and swallowed, so the caller gets an
            // empty Items list while the totals from the count stay set.
            try
            {
                items = await _repository.GetPaginatedAsync(pageNumber, pageSize, search, orderCriteria, includes);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }

            PaginatedResult<TEntity> returnResult = new()
            {
                Items = items,
                TotalPages = totalPages,
                CurrentPage = pageNumber,
                PageSize = pageSize,
                TotalItems = totalItemCount
            };

            return returnResult;
        }

        public async Task<TEntity?> GetFirstAsync(List<OrderCriterion<TEntity>>? orderCriteria = null, string[]? includes = null)
        {
            return await _repository.GetFirstAsync(orderCriteria, includes);
        }

        public async Task<TEntity?> GetLastAsync(List<OrderCriterion<TEntity>>? orderCriteria = null, string[]? includes = null)
        {
            return await _repository.GetLastAsync(orderCriteria, includes);
        }

        public async Task<TEntity?> GetNextAsync(Guid currentId, List<OrderCriterion<TEntity>>? orderCriteria = null, string[]? includes = default)
        {
            return await _repository.GetNextAsync(currentId, orderCriteria, includes);
        }

        public async Task<TEntity?> GetPreviousAsync(Guid currentId, List<OrderCriterion<TEntity>>? orderCriteria = null, string[]? includes = default)
        {
            return await _repository.GetPreviousAsync(currentId, orderCriteria, includes);
        }

        /// <summary>
        /// Uses the same join-or-own transaction approach as the writes below, but runs no hooks
        /// and raises no event.
        /// </summary>
        public virtual async Task SyncManyAsync(List<TEntity> entities)
        {
            using IDbContextTransaction? transaction = _dbContext.Database.CurrentTransaction == null
                ? await _dbContext.Database.BeginTransactionAsync()
                : null;

            try
            {
                await _repository.SyncManyAsync(entities);
                if (transaction != null)
                {
                    await transaction.CommitAsync();
                }
            }
            catch
            {
                if (transaction != null)
                {
                    await transaction.RollbackAsync();
                }
                throw;
            }
        }

        public virtual async Task<Guid> AddAsync(TEntity entity)
        {
            // When a transaction is already open, transaction is null, so this call joins it,
            // skips commit and rollback, and leaves the outcome to the outer owner.
            await using var transaction = _dbContext.Database.CurrentTransaction == null
                ? await _dbContext.Database.BeginTransactionAsync()
                : null;

            try
            {
                await ValidateCreateAsync(entity);
                await BeforeCreateAsync(entity);

                var result = await _repository.AddAsync(entity);

                await AfterCreateAsync(entity);

                if (transaction != null)
                {
                    await transaction.CommitAsync();
                }

                // Raised after the commit so that listeners only hear of a saved row; when joined
                // to an outer transaction, the event goes out before that outer commit.
                await _entityEventStore.RaiseBestEffort(new EntityCreatedEvent<TEntity, Guid>(result.Id!.Value));

                // The id comes from the entity the repository returns, which must carry the
                // assigned key.
                return result.Id!.Value;
            }
            catch
            {
                // Rolls back only a transaction this call opened, then rethrows the original
                // exception with its stack trace.
                if (transaction != null)
                {
                    await transaction.RollbackAsync();
                }

                throw;
            }
        }

        public virtual async Task<Guid> UpdateAsync(TEntity entity)
        {
            await using var transaction = _dbContext.Database.CurrentTransaction == null
                ? await _dbContext.Database.BeginTransactionAsync()
                : null;

            try
            {
                await ValidateUpdateAsync(entity);
                await BeforeUpdateAsync(entity);

                var result = await _repository.UpdateAsync(entity);

                await AfterUpdateAsync(entity);

                if (transaction != null)
                {
                    await transaction.CommitAsync();
                }

                await _entityEventStore.RaiseBestEffort(new EntityUpdatedEvent<TEntity, Guid>(result.Id!.Value));

                return result.Id!.Value;
            }
            catch
            {
                if (transaction != null)
                {
                    await transaction.RollbackAsync();
                }

                throw;
            }
        }

        /// <summary>
        /// No Id value means a new entity. AddAsync and UpdateAsync are virtual, so a subclass's
        /// overrides are what run here.
        /// </summary>
        public virtual async Task<Guid> SaveAsync(TEntity entity)
        {
            if (!entity.Id.HasValue)
            {
                return await AddAsync(entity);
            }
            else
            {
                return await UpdateAsync(entity);
            }
        }

        /// <summary>
        /// Unlike the single-entity writes, this always begins a new transaction rather than
        /// checking for an active one, and it runs only the validate hooks, not the before/after
        /// hooks.
        /// </summary>
        public async Task<SaveManyResult> SaveManyAsync(List<TEntity> entities)
        {
            using IDbContextTransaction transaction = await _dbContext.Database.BeginTransactionAsync();

            try
            {
                List<Guid> createdIds = [];
                List<Guid> updatedIds = [];

                foreach (TEntity entity in entities)
                {
                    try
                    {
                        // An entity that fails validation is logged to the console and skipped, so
                        // it is missing from both id lists while the rest still save.
                        if (entity.Id == null)
                        {
                            await ValidateCreateAsync(entity);
                        }
                        else
                        {
                            await ValidateUpdateAsync(entity);
                        }
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex);
                        continue;
                    }

                    // Repository failures, unlike validation failures, are not caught here; they
                    // roll back the whole batch, including entities already written.
                    if (entity.Id == null)
                    {
                        var created = await _repository.AddAsync(entity);
                        createdIds.Add(created.Id!.Value);
                    }
                    else
                    {
                        var updated = await _repository.UpdateAsync(entity);
                        updatedIds.Add(updated.Id!.Value);
                    }
                }

                await transaction.CommitAsync();
                // One combined event lists all created and updated ids. It is raised even when
                // both lists are empty, for example when every entity failed validation.
                await _entityEventStore.RaiseBestEffort(new EntitiesChangedEvent<TEntity, Guid>(
                    createdIds: createdIds,
                    updatedIds: updatedIds));

                return new SaveManyResult(createdIds, updatedIds);
            }
            catch
            {
                await transaction.RollbackAsync();
                throw;
            }
        }


        public async Task DeleteAsync(Guid entityId)
        {
            // An unknown id is a silent no-op, and the bool from the entity overload is discarded.
            var entity = await _repository.FindByIdAsync(entityId);

            if (entity == null) return;

            await DeleteAsync(entity);
        }

        public async Task<bool> DeleteAsync(TEntity entity)
        {
            // An entity that was never saved has nothing to delete, so false is returned before
            // any transaction opens or any hook runs.
            if (!entity.Id.HasValue)
            {
                return false;
            }

            await using var transaction = _dbContext.Database.CurrentTransaction == null
                ? await _dbContext.Database.BeginTransactionAsync()
                : null;

            try
            {
                await ValidateDeleteAsync(entity);
                await BeforeDeleteAsync(entity);

                var result = await _repository.DeleteAsync(entity);

                // The after-hook and the deleted event depend on the repository reporting a
                // deletion; a false result still commits whatever the before-hook wrote.
                if (result)
                {
                    await AfterDeleteAsync(entity);
                }

                if (transaction != null)
                {
                    await transaction.CommitAsync();
                }

                if (result)
                {
                    await _entityEventStore.RaiseBestEffort(new EntityDeletedEvent<TEntity, Guid>(entity.Id.Value));
                }

                return result;
            }
            catch
            {
                if (transaction != null)
                {
                    await transaction.RollbackAsync();
                }

                throw;
            }
        }
    }
}
