/*
 * Contract for documents: lookups by id, production batch, related document or barcode; filtered,
 * counted, paginated and updated-since queries; navigation scoped by document type and series;
 * status changes, saving and bulk sync; order fulfilment figures; and handling unit moves.
 */
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Enums;
using Bralebex.Core.Filters;
using Bralebex.Core.ValueObjects;

namespace Bralebex.Core.Interfaces;

public interface IDocumentService
{
	Task<Document> FindByIdAsync(Guid id, string[] includes = null);
	Task<Document> FindByProductionBatchIdAsync(Guid productionBatchId, string[] includes = null);
	Task<Document> FindByRelatedDocumentIdAsync(Guid id, string[] includes = null);
	Task<Document> FindByBarcodeAsync(string barcode, string[] includes = null);
	Task<List<Document>> GetAllAsync(string search = null, DocumentFilter filter = null, string[] includes = null, bool includeDeleted = false);

	Task<int> GetCountAsync(DocumentFilter filter = null, bool includeDeleted = false);

	Task<List<Document>> GetDocumentWithRelatedList(Guid id, string[] includes = null);
	/// <summary>
	/// The series id is nullable but has no default, so callers must pass it, even as null. The
	/// destination location, includes and includeDeleted arguments are optional.
	/// </summary>
	Task<List<Document>> GetUpdatedSinceAsync(DateTime dateTime,
		Guid? seriesId,
		Guid? destinationLocationId = null,
		string[] includes = null,
		bool includeDeleted = false);

	/// <summary>
	/// First, last, next and previous each require both a document type id and a series id, and
	/// next and previous also take the current document's id.
	/// </summary>
	Task<Document> GetFirstAsync(Guid documentTypeId, Guid seriesId, List<OrderCriterion<Document>> orderCriteria = null, string[] includes = null);
	Task<Document> GetLastAsync(Guid documentTypeId, Guid seriesId, List<OrderCriterion<Document>> orderCriteria = null, string[] includes = null);
	Task<Document> GetNextAsync(Guid documentTypeId, Guid seriesId, Guid currentId, List<OrderCriterion<Document>> orderCriteria = null, string[] includes = null);
	Task<Document> GetPreviousAsync(Guid documentTypeId, Guid seriesId, Guid currentId, List<OrderCriterion<Document>> orderCriteria = null, string[] includes = null);

	/// <summary>
	/// Both ids are nullable here, unlike the navigation members, and the result is a nullable
	/// DateTime.
	/// </summary>
	Task<DateTime?> GetLastDateAsync(Guid? documentTypeId, Guid? seriesId);
	Task<DateTime?> GetLastUpdatedAtAsync(Guid? seriesId = null, Guid? destinationLocationId = null, bool includeDeleted = false);
	Task<PaginatedResult<Document>> GetPaginatedAsync(int pageNumber, int pageSize, string search = null, DocumentFilter filter = null, List<OrderCriterion<Document>> orderCriteria = null, string[] includes = null);
	/// <summary>
	/// The status is given by its string code rather than by an id.
	/// </summary>
	Task SetDocumentStatusAsync(Guid documentId, string documentStatusCode);

	Task<Guid> SaveDocumentAsync(Document document);
	Task SyncManyAsync(List<Document> documents);

	/// <summary>
	/// The three fulfilment members take the same list of order document ids. Each returns a
	/// dictionary keyed by Guid, whose values are a decimal quantity, a FulfillmentStateCode or a
	/// FulfillmentSummary.
	/// </summary>
	Task<Dictionary<Guid, decimal>> GetFulfilledQuantitiesAsync(List<Guid> orderDocumentIds);
	Task<Dictionary<Guid, FulfillmentStateCode>> GetFulfilmentStatesAsync(List<Guid> orderDocumentIds);
	Task<Dictionary<Guid, FulfillmentSummary>> GetFulfilmentSummariesAsync(List<Guid> orderDocumentIds);
	/// <summary>
	/// Both the minimum promised delivery date and the egg production system id list are optional
	/// and default to null.
	/// </summary>
	Task<List<OutstandingOrderDemandEntry>> GetOutstandingOrderDemandAsync(DateTime? minPromisedDeliveryDate = null, List<Guid> eggProductionSystemIds = null);
	/// <summary>
	/// Takes a series id, a destination location id and the handling unit ids, and returns a list
	/// of Guids.
	/// </summary>
	Task<List<Guid>> MoveHandlingUnitsAsync(Guid seriesId, Guid destinationLocationId, List<Guid> handlingUnitIds);
}
