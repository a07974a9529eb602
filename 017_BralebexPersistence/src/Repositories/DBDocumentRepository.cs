/*
 * Reads documents for the persistence layer: filtered counts, pages within a document type and
 * series, numbering lookups, change tracking by update time, and stepping between neighbouring
 * documents. Every read method starts from the inherited entity set with tracking off, so returned
 * documents are detached snapshots. Related data is loaded afterwards through the inherited
 * LoadIncludes, and only when an includes array is passed. Numbering methods treat Number as a
 * sequence inside one type and series pair. GetFirstAsync, GetLastAsync, GetNextAsync,
 * GetPreviousAsync and GetLastOfDate order or match on that Number.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.ValueObjects;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Bralebex.Persistence.Repositories
{
    public class DBDocumentRepository : DBBaseEntityRepository<Document, DocumentFilter>, IDocumentRepository
    {
        public DBDocumentRepository(AppDbContext dbContext) : base(dbContext)
        {
            // The search fields cover the text-like document properties, including both date
            // columns. They are set on the base class, and the inherited ApplySearch used below
            // works with them.
            SearchFields =
            [
                d => d.Barcode,
                d => d.CarrierGln,
                d => d.CarrierName,
                d => d.CustomerDocumentReference,
                d => d.CustomerName,
                d => d.Date,
                d => d.DestinationLocationAddress,
                d => d.DestinationLocationCity,
                d => d.DestinationLocationCountryName,
                d => d.DestinationLocationPostalCode,
                d => d.DispatchDate,
                d => d.DocumentTypeDescription,
                d => d.DriverName,
                d => d.LicensePlate,
                d => d.OriginLocationAddress,
                d => d.OriginLocationCity,
                d => d.OriginLocationCountryName,
                d => d.OriginLocationPostalCode,
                d => d.SeriesCode,
                d => d.SupplierDocumentReference,
                d => d.SupplierName,
                d => d.VehicleLicensePlate,
                d => d.VehicleModel
            ];
            // The default order is descending on type code, then series code, then number. Within
            // one type and series the highest number comes first, so a first page shows the newest
            // documents.
            DefaultOrder =
            [
                new(d => d.DocumentTypeCode, SortDirection.Descending),
                new(d => d.SeriesCode, SortDirection.Descending),
                new(d => d.Number, SortDirection.Descending)
            ];
        }

        /// <summary>
        /// Narrows the query with one Where per filter property that is not null, so several set
        /// properties combine as AND. A null filter returns the query unchanged.
        /// </summary>
        protected override IQueryable<Document> ApplyFilters(IQueryable<Document> query, DocumentFilter filter)
        {
            if (filter is null)
                return query;

            // Documents with a null Id are excluded here. An empty (non-null) Ids list matches
            // nothing, because Contains is never true.
            if (filter.Ids is not null)
                query = query.Where(p => p.Id != null && filter.Ids.Contains(p.Id.Value));

            if (filter.DocumentTypeId is not null)
                query = query.Where(p => p.DocumentTypeId == filter.DocumentTypeId);

            // Documents with no status never match an inclusion list. The exclusion below keeps
            // them, so the two filters treat a missing status in opposite ways.
            if (filter.DocumentStatusIds is not null)
                query = query.Where(p => p.DocumentStatusId != null && filter.DocumentStatusIds.Contains(p.DocumentStatusId.Value));

            if (filter.ExcludedDocumentStatusIds is not null)
                query = query.Where(p => p.DocumentStatusId == null || !filter.ExcludedDocumentStatusIds.Contains(p.DocumentStatusId.Value));

            if (filter.SeriesId is not null)
                query = query.Where(p => p.SeriesId == filter.SeriesId);

            if (filter.OriginLocationId is not null)
                query = query.Where(p => p.OriginLocationId == filter.OriginLocationId);

            if (filter.DestinationLocationId is not null)
                query = query.Where(p => p.DestinationLocationId == filter.DestinationLocationId);

            if (filter.SupplierId is not null)
                query = query.Where(p => p.SupplierId == filter.SupplierId);

            if (filter.CustomerId is not null)
                query = query.Where(p => p.CustomerId == filter.CustomerId);

            if (filter.EggGraderId is not null)
                query = query.Where(p => p.EggGraderId == filter.EggGraderId);

            if (filter.ProductionRunId is not null)
                query = query.Where(p => p.ProductionRunId == filter.ProductionRunId);

            // Only the calendar-day parts are compared, so a document stamped late in the day
            // still matches a filter value holding midnight of that same day.
            if (filter.Date is not null)
                query = query.Where(p => p.Date.Date == filter.Date.Value.Date);

            // The upper bound is inclusive for the whole day: any time on MaxDate's day passes.
            if (filter.MaxDate is not null)
                query = query.Where(p => p.Date.Date <= filter.MaxDate.Value.Date);

            // A document with no shipment date never matches, whatever day the filter asks for.
            // The same holds for the promised-date filters below.
            if (filter.ShipmentDate is not null)
                query = query.Where(p => p.ShipmentDate != null && p.ShipmentDate.Value.Date == filter.ShipmentDate.Value.Date);

            if (filter.PromisedDeliveryDate is not null)
                query = query.Where(p => p.PromisedDeliveryDate != null && p.PromisedDeliveryDate.Value.Date == filter.PromisedDeliveryDate.Value.Date);

            if (filter.MinPromisedDeliveryDate is not null)
                query = query.Where(p => p.PromisedDeliveryDate != null && p.PromisedDeliveryDate.Value.Date >= filter.MinPromisedDeliveryDate.Value.Date);

            // A document matches when at least one of its lines points back to one of the given
            // origin documents, which finds documents derived from those origins.
            if (filter.OriginDocumentIds is not null)
                query = query.Where(d => d.DocumentLines.Any(l => l.OriginDocumentId != null && filter.OriginDocumentIds.Contains(l.OriginDocumentId.Value)));

            return query;
        }

        /// <summary>
        /// Counts matching documents, optionally including rows hidden by global query filters.
        /// </summary>
        public async Task<int> GetCountAsync(DocumentFilter filter = null, bool includeDeleted = false)
        {
            var query = _dbSet.AsNoTracking().AsQueryable();

            if (filter is not null)
            {
                query = ApplyFilters(query, filter);
            }

            // IgnoreQueryFilters switches off the model's global filters for the whole query, so
            // its position after ApplyFilters does not matter. The filters from DocumentFilter
            // stay in effect.
            if (includeDeleted)
            {
                query = query.IgnoreQueryFilters();
            }

            return await query.CountAsync();
        }

        /// <summary>
        /// Uses the same type, series and search narrowing as GetPaginatedOfTypeAndSeriesAsync. A
        /// page count derived from this total lines up with the pages that method returns. A null
        /// type or series id means no restriction on that column.
        /// </summary>
        public async Task<int> GetCountOfTypeAndSeriesAsync(Guid? documentTypeId, Guid? seriesId, string search = null)
        {
            var query = _dbSet.AsNoTracking().AsQueryable();

            if (documentTypeId.HasValue)
            {
                query = query.Where(d => d.DocumentTypeId == documentTypeId);
            }

            if (seriesId.HasValue)
            {
                query = query.Where(d => d.SeriesId == seriesId);
            }

            if (!string.IsNullOrWhiteSpace(search))
            {
                query = ApplySearch(query, search);
            }

            return await query.CountAsync();
        }

        public async Task<List<Document>> GetPaginatedOfTypeAndSeriesAsync(Guid? documentTypeId, Guid? seriesId, int pageNumber, int pageSize, string search = null, string[] includes = null)
        {
            var query = _dbSet.AsNoTracking().AsQueryable();

            if (documentTypeId.HasValue)
            {
                query = query.Where(d => d.DocumentTypeId == documentTypeId);
            }

            if (seriesId.HasValue)
            {
                query = query.Where(d => d.SeriesId == seriesId);
            }

            if (!string.IsNullOrWhiteSpace(search))
            {
                query = ApplySearch(query, search);
            }

            // The order is applied before Skip/Take so that page boundaries are stable between
            // calls.
            query = ApplyOrderCriteria(query, DefaultOrder);

            // pageNumber is 1-based: page 3 with pageSize 20 skips 40 rows and takes rows 41–60.
            // Page 0 or lower gives a negative skip.
            var entities = await query
                .Skip((pageNumber - 1) * pageSize)
                .Take(pageSize)
                .ToListAsync();

            // Related data is loaded only for the page already fetched, not for every match.
            if (includes is not null)
            {
                await LoadIncludes(entities, includes);
            }

            return entities;
        }

        /// <summary>
        /// Returns the highest-numbered document of the type and series whose date falls on the
        /// same calendar day as the date passed in, or null if that day has none.
        /// </summary>
        public async Task<Document> GetLastOfDate(Guid typeId, Guid seriesId, DateTime date)
        {
            return await _dbSet.AsNoTracking()
                .Where(d => d.DocumentTypeId == typeId)
                .Where(d => d.SeriesId == seriesId)
                .Where(d => d.Date.Date == date.Date)
                .OrderByDescending(d => d.Number)
                .FirstOrDefaultAsync();
        }

        /// <summary>
        /// The cast to int? makes MaxAsync yield null on an empty set instead of throwing. The ??
        /// then turns an empty series into 0.
        /// </summary>
        public async Task<int> GetMaxNumberAsync(Guid typeId, Guid seriesId)
        {
            return await _dbSet
                .Where(d => d.DocumentTypeId == typeId)
                .Where(d => d.SeriesId == seriesId)
                .Select(d => (int?)d.Number)
                .MaxAsync() ?? 0;
        }

        /// <summary>
        /// Latest document date for the optional type and series. The nullable cast returns null
        /// when nothing matches instead of throwing.
        /// </summary>
        public async Task<DateTime?> GetLastDateAsync(Guid? documentTypeId, Guid? seriesId)
        {
            var query = _dbSet.AsNoTracking().AsQueryable();

            if (documentTypeId.HasValue)
            {
                query = query.Where(d => d.DocumentTypeId == documentTypeId);
            }

            if (seriesId.HasValue)
            {
                query = query.Where(d => d.SeriesId == seriesId);
            }

            return await query.MaxAsync(d => (DateTime?)d.Date);
        }

        /// <summary>
        /// Newest UpdatedAt among the matching documents, or null if none. Callers can pass it back
        /// to GetUpdatedSinceAsync as a sync watermark.
        /// </summary>
        public async Task<DateTime?> GetLastUpdatedAtAsync(Guid? seriesId = null, Guid? destinationLocationId = null, bool includeDeleted = false)
        {
            var query = _dbSet.AsNoTracking().AsQueryable();

            if (seriesId.HasValue)
            {
                query = query.Where(d => d.SeriesId == seriesId);
            }

            if (destinationLocationId.HasValue)
            {
                query = query.Where(d => d.DestinationLocationId == destinationLocationId);
            }

            if (includeDeleted)
            {
                query = query.IgnoreQueryFilters();
            }

            return await query.MaxAsync(d => (DateTime?)d.UpdatedAt);
        }

        /// <summary>
        /// Returns every document updated at or after dateTime. The bound is inclusive, so a
        /// document stamped exactly at the watermark is returned again. The result is neither paged
        /// nor ordered.
        /// </summary>
        public async Task<List<Document>> GetUpdatedSinceAsync(DateTime dateTime, Guid? seriesId, Guid? destinationLocationId = null, string[] includes = null, bool includeDeleted = false)
        {
            var query = _dbSet.AsNoTracking().AsQueryable();

            query = query.Where(entity => entity.UpdatedAt >= dateTime);

            if (seriesId.HasValue)
            {
                query = query.Where(entity => entity.SeriesId == seriesId);
            }

            if (destinationLocationId.HasValue)
            {
                query = query.Where(entity => entity.DestinationLocationId == destinationLocationId);
            }

            if (includeDeleted)
            {
                query = query.IgnoreQueryFilters();
            }

            var entities = await query.ToListAsync();

            if (includes is not null)
            {
                // includeDeleted is passed on so the loaded related data follows the same
                // visibility as the documents themselves.
                await LoadIncludes(entities, includes, includeDeleted);
            }

            return entities;
        }

        /// <summary>
        /// Returns the lowest-numbered document in the type and series, or null when the series is
        /// empty. The order is fixed by Number.
        /// </summary>
        public async Task<Document> GetFirstAsync(Guid documentTypeId, Guid seriesId, List<OrderCriterion<Document>> orderCriteria = null, string[] includes = null)
        {
            var entity = await _dbSet.AsNoTracking()
                .Where(d => d.DocumentTypeId == documentTypeId)
                .Where(d => d.SeriesId == seriesId)
                .OrderBy(d => d.Number)
                .FirstOrDefaultAsync();

            if (entity is null)
                return null;

            if (includes is not null)
            {
                await LoadIncludes(entity, includes);
            }

            return entity;
        }

        /// <summary>
        /// Mirror of GetFirstAsync: the highest number in the type and series wins.
        /// </summary>
        public async Task<Document> GetLastAsync(Guid documentTypeId, Guid seriesId, List<OrderCriterion<Document>> orderCriteria = null, string[] includes = null)
        {
            var entity = await _dbSet.AsNoTracking()
                .Where(d => d.DocumentTypeId == documentTypeId)
                .Where(d => d.SeriesId == seriesId)
                .OrderByDescending(d => d.Number)
                .FirstOrDefaultAsync();

            if (entity is null)
                return null;

            if (includes is not null)
            {
                await LoadIncludes(entity, includes);
            }

            return entity;
        }

        /// <summary>
        /// The current document is looked up by id only, while type and series come from the
        /// arguments. The neighbour is searched within the given pair.
        /// </summary>
        public async Task<Document> GetNextAsync(Guid documentTypeId, Guid seriesId, Guid currentId, List<OrderCriterion<Document>> orderCriteria = null, string[] includes = null)
        {
            var currentEntity = await FindByIdAsync(currentId);
            if (currentEntity is null)
                return null;

            // Only Number + 1 exactly matches. After a gap (for example 5 then 7), asking from 5
            // returns null rather than skipping to 7.
            var entity = await _dbSet.AsNoTracking()
                .Where(d => d.DocumentTypeId == documentTypeId)
                .Where(d => d.SeriesId == seriesId)
                .Where(d => d.Number == currentEntity.Number + 1)
                .FirstOrDefaultAsync();

            if (entity is not null && includes is not null)
            {
                await LoadIncludes(entity, includes);
            }

            return entity;
        }

        /// <summary>
        /// Same steps as GetNextAsync, looking for Number - 1. From number 1, or across a gap, it
        /// returns null.
        /// </summary>
        public async Task<Document> GetPreviousAsync(Guid documentTypeId, Guid seriesId, Guid currentId, List<OrderCriterion<Document>> orderCriteria = null, string[] includes = null)
        {
            var currentEntity = await FindByIdAsync(currentId);
            if (currentEntity is null)
                return null;

            var entity = await _dbSet.AsNoTracking()
                .Where(d => d.DocumentTypeId == documentTypeId)
                .Where(d => d.SeriesId == seriesId)
                .Where(d => d.Number == currentEntity.Number - 1)
                .FirstOrDefaultAsync();

            if (entity is not null && includes is not null)
            {
                await LoadIncludes(entity, includes);
            }

            return entity;
        }
    }
}
