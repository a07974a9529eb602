/*
 * Adds filtered reads to the base entity service: each method passes the search text and a TFilter
 * through to the filtered repository, while writes stay in the base. The paging method counts the
 * matching rows first, then clamps the requested page, then asks the repository for that page. The
 * count and the page therefore use the same search and filter.
 */
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Events.Interfaces;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;

namespace Bralebex.Persistence.Services
{
    /// <summary>
    /// DBBaseEntityService over a repository that also takes a filter: adds the filtered list,
    /// count, paging and change queries; writes, events and navigation come from the base.
    /// </summary>
    public class DBBaseEntityService<TEntity, TFilter> : DBBaseEntityService<TEntity>
        where TEntity : BaseDbEntity
        where TFilter : class, IEntityFilter
    {
        /// <summary>
        /// Holds the repository given to the constructor, which is also handed to the base. It is
        /// typed with the filter so the filter overloads can be called on it.
        /// </summary>
        protected readonly IBaseEntityRepository<TEntity, TFilter> _filterRepository;

        public DBBaseEntityService(AppDbContext dbContext,
            IBaseEntityRepository<TEntity, TFilter> repository,
            IEntityEventStore entityEventStore) : base(dbContext, repository, entityEventStore)
        {
            _filterRepository = repository;
        }

        public async Task<List<TEntity>> GetAllAsync(string? search = null, TFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
        {
            return await _filterRepository.GetAllAsync(search, filter, includes, includeDeleted);
        }

        public async Task<int> GetCountAsync(string? search, TFilter? filter)
        {
            return await _filterRepository.GetCountAsync(search, filter);
        }

        public async Task<List<TEntity>> GetUpdatedSinceAsync(DateTime dateTime, TFilter? filter, string[]? includes = null, bool includeDeleted = false)
        {
            return await _filterRepository.GetUpdatedSinceAsync(dateTime, filter, includes, includeDeleted);
        }

        public async Task<DateTime?> GetLastUpdatedAtAsync(TFilter? filter = null, bool includeDeleted = false)
        {
            return await _filterRepository.GetLastUpdatedAtAsync(filter, includeDeleted);
        }

        public async Task<PaginatedResult<TEntity>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null,
            TFilter? filter = null, string[]? includes = null)
        {
            // Passes null order criteria, so the order of the page is left to the repository.
            return await GetPaginatedAsync(pageNumber, pageSize, search, filter, null, includes);
        }

        /// <summary>
        /// Same paging rules as the unfiltered GetPaginatedAsync of the base (page clamped into
        /// 1..totalPages, -1 for the last page), with the filter applied to the count and the page.
        /// </summary>
        public async Task<PaginatedResult<TEntity>> GetPaginatedAsync(int pageNumber, int pageSize, string? search,
            TFilter? filter, List<OrderCriterion<TEntity>>? orderCriteria, string[]? includes = null)
        {
            int totalItemCount = await _filterRepository.GetCountAsync(search, filter);
            // Example: 45 items at pageSize 20 give 45 / 20.0 = 2.25, rounded up to 3 pages. 0
            // items give 0 pages, which the next step raises to 1 so an empty result still reports
            // one page.
            int totalPages = (int)Math.Ceiling(totalItemCount / (double)pageSize);

            if (totalPages <= 0) totalPages = 1;

            // -1 asks for the last page, so with 3 pages it becomes 3. A page past the end, such
            // as 7, is pulled back to 3, and 0 or any other negative number becomes 1.
            if (pageNumber == -1)
                pageNumber = totalPages;

            pageNumber = Math.Min(pageNumber, totalPages);

            if (pageNumber < 1) pageNumber = 1;

            // The clamped page number, not the one the caller asked for, is fetched and reported
            // as CurrentPage.
            List<TEntity> items = await _filterRepository.GetPaginatedAsync(pageNumber, pageSize, search, filter, orderCriteria, includes);

            return new PaginatedResult<TEntity>
            {
                Items = items,
                TotalPages = totalPages,
                CurrentPage = pageNumber,
                PageSize = pageSize,
                TotalItems = totalItemCount
            };
        }
    }
}
