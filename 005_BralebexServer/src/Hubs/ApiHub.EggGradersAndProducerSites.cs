/*
 * Exposes egg grader, grader product, egg grade, producer site, production system, egg size and
 * employee operations to SignalR clients as hub methods. Each method hands its arguments straight
 * to the matching injected service and returns that service's result. Reads pass include paths,
 * search text, filters, paging and the include-deleted flag through unchanged. Writes first await
 * the service, then announce the affected Id to the other connected clients through the typed
 * IApiHubClient proxy. The caller learns the outcome from the return value; everyone else learns
 * it from the event. Navigation methods turn wire-friendly order criteria into typed ones before
 * calling the service.
 */
using System.Linq;
using Bralebex.Core.Entities;
using Bralebex.Core.Common;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.ValueObjects;
using Microsoft.AspNetCore.SignalR;

namespace Bralebex.Server.Hubs;

public partial class ApiHub : Hub<IApiHubClient>, IApiHub
{
	/// <summary>
	/// Hands the timestamp, include paths and deleted flag to the grader service unchanged; how the
	/// time is compared is decided there.
	/// </summary>
	public async Task<List<EggGrader>> EggGrader_GetUpdatedSinceAsync(DateTime dateTime, string[] includes = null, bool includeDeleted = false)
	{
		return await _eggGraderService.GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
	}

	/// <summary>
	/// Paging values are not checked here. Zero, negative or oversized page numbers and sizes reach
	/// the service as sent, and a null search, filter or includes is passed on as null.
	/// </summary>
	public async Task<PaginatedResult<EggGrader>> EggGrader_GetPaginatedAsync(int pageNumber, int pageSize, string search = null, EggGraderFilter filter = null, string[] includes = null)
	{
		return await _eggGraderService.GetPaginatedAsync(pageNumber, pageSize, search, filter, includes);
	}

	public async Task<EggGrader> EggGrader_FindByIdAsync(Guid id, string[] includes = null)
	{
		return await _eggGraderService.FindByIdAsync(id, includes);
	}

	public async Task<EggGrader> EggGrader_FindByCodeAsync(string code, string[] includes = null)
	{
		return await _eggGraderService.FindByCodeAsync(code, includes);
	}

	/// <summary>
	/// The Id the service produced is both announced and returned, so the caller and the other
	/// clients see the same identifier.
	/// </summary>
	public async Task<Guid> EggGrader_AddAsync(EggGrader eggGrader)
	{
		var id = await _eggGraderService.AddAsync(eggGrader);
		// Clients.Others excludes the calling connection, which already has the Id from the return
		// value. The announcement follows the awaited service call, so an exception from AddAsync
		// means no announcement is sent.
		Clients.Others.EggGrader_Created(id);
		return id;
	}

	public async Task<Guid> EggGrader_UpdateAsync(EggGrader eggGrader)
	{
		var id = await _eggGraderService.UpdateAsync(eggGrader);
		Clients.Others.EggGrader_Updated(id);
		return id;
	}

	/// <summary>
	/// eggGrader.Id.Value is read only after a true result. If Id is null at that point, Nullable
	/// Value throws InvalidOperationException after the service call has already run.
	/// </summary>
	public async Task<bool> EggGrader_DeleteAsync(EggGrader eggGrader)
	{
		var result = await _eggGraderService.DeleteAsync(eggGrader);
		// The deleted announcement is sent only when the service returns true.
		if (result)
			Clients.Others.EggGrader_Deleted(eggGrader.Id.Value);
		return result;
	}

	/// <summary>
	/// Loading a consumable is announced as an update of the grader, keyed by eggGraderId, not by
	/// the equipment or the stock level.
	/// </summary>
	public async Task EggGrader_LoadConsumableAsync(Guid eggGraderId, Guid eggGraderEquipmentId, StockLevelReference stockLevel)
	{
		await _eggGraderService.LoadConsumableAsync(eggGraderId, eggGraderEquipmentId, stockLevel);
		Clients.Others.EggGrader_Updated(eggGraderId);
	}

	public async Task<List<EggGraderProduct>> EggGraderProduct_GetAllAsync(string[] includes = null, bool includeDeleted = false)
	{
		return await _eggGraderProductService.GetAllAsync(includes, includeDeleted);
	}

	public async Task<List<EggGraderProduct>> EggGraderProduct_GetByEggGraderIdAsync(Guid eggGraderId, string[] includes = null)
	{
		return await _eggGraderProductService.GetByEggGraderIdAsync(eggGraderId, includes);
	}

	/// <summary>
	/// Save covers both insert and update, and the event sent is chosen from whether the product
	/// arrived with an Id.
	/// </summary>
	public async Task<Guid> EggGraderProduct_SaveAsync(EggGraderProduct eggGraderProduct)
	{
		// Captured before SaveAsync, so the choice reflects the entity as the caller sent it,
		// whatever the service sets on it during the save. Example: a product with a null Id
		// raises EggGraderProduct_Created; one with an Id set raises EggGraderProduct_Updated,
		// each with the returned id.
		var isNew = !eggGraderProduct.Id.HasValue;
		var id = await _eggGraderProductService.SaveAsync(eggGraderProduct);
		if (isNew)
			Clients.Others.EggGraderProduct_Created(id);
		else
			Clients.Others.EggGraderProduct_Updated(id);
		return id;
	}

	public async Task<List<EggGrade>> EggGrade_GetAllAsync(string[] includes = null, bool includeDeleted = false)
	{
		return await _eggGradeService.GetAllAsync(includes, includeDeleted);
	}

	public async Task<EggProducerSite> EggProducerSite_FindByIdAsync(Guid id, string[] includes = null)
	{
		return await _eggProducerSiteService.FindByIdAsync(id, includes);
	}

	public async Task<EggProducerSite> EggProducerSite_FindByCodeAsync(string code, string[] includes = null)
	{
		return await _eggProducerSiteService.FindByCodeAsync(code, includes);
	}

	/// <summary>
	/// Unlike the grader methods, producer-site listing takes search and filter without paging; all
	/// four arguments go to the service unchanged.
	/// </summary>
	public async Task<List<EggProducerSite>> EggProducerSite_GetAllAsync(string search = null, EggProducerSiteFilter filter = null, string[] includes = null, bool includeDeleted = false)
	{
		return await _eggProducerSiteService.GetAllAsync(search, filter, includes, includeDeleted);
	}

	public async Task<PaginatedResult<EggProducerSite>> EggProducerSite_GetPaginatedAsync(int pageNumber, int pageSize, string search = null, EggProducerSiteFilter filter = null, string[] includes = null)
	{
		return await _eggProducerSiteService.GetPaginatedAsync(pageNumber, pageSize, search, filter, includes);
	}

	public async Task<List<EggProducerSite>> EggProducerSite_GetUpdatedSinceAsync(DateTime dateTime, EggProducerSiteFilter filter = null, string[] includes = null, bool includeDeleted = false)
	{
		return await _eggProducerSiteService.GetUpdatedSinceAsync(dateTime, filter, includes, includeDeleted);
	}

	/// <summary>
	/// First, last, next and previous share one conversion: each SerializableOrderCriterion becomes
	/// a typed order criterion for EggProducerSite, and the list order is kept.
	/// </summary>
	public async Task<EggProducerSite> EggProducerSite_GetFirstAsync(List<SerializableOrderCriterion> serializableOrderCriterion = null, string[] includes = null)
	{
		// The null-conditional keeps a null list as null, so the service receives null rather than
		// an empty list; an empty list converts to an empty list. ToList runs the conversion here,
		// so a criterion that fails to convert throws before the service is called.
		var orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<EggProducerSite>(soc)).ToList();
		return await _eggProducerSiteService.GetFirstAsync(orderCriteria, includes);
	}

	public async Task<EggProducerSite> EggProducerSite_GetLastAsync(List<SerializableOrderCriterion> serializableOrderCriterion = null, string[] includes = null)
	{
		var orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<EggProducerSite>(soc)).ToList();
		return await _eggProducerSiteService.GetLastAsync(orderCriteria, includes);
	}

	/// <summary>
	/// currentId and the converted criteria are passed together, and the service picks the
	/// neighbouring site from both.
	/// </summary>
	public async Task<EggProducerSite> EggProducerSite_GetNextAsync(Guid currentId, List<SerializableOrderCriterion> serializableOrderCriterion = null, string[] includes = null)
	{
		var orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<EggProducerSite>(soc)).ToList();
		return await _eggProducerSiteService.GetNextAsync(currentId, orderCriteria, includes);
	}

	public async Task<EggProducerSite> EggProducerSite_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion> serializableOrderCriterion = null, string[] includes = null)
	{
		var orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<EggProducerSite>(soc)).ToList();
		return await _eggProducerSiteService.GetPreviousAsync(currentId, orderCriteria, includes);
	}

	public async Task<Guid> EggProducerSite_AddAsync(EggProducerSite eggProducerSite)
	{
		var id = await _eggProducerSiteService.AddAsync(eggProducerSite);
		Clients.Others.EggProducerSite_Created(id);
		return id;
	}

	public async Task<Guid> EggProducerSite_UpdateAsync(EggProducerSite eggProducerSite)
	{
		var id = await _eggProducerSiteService.UpdateAsync(eggProducerSite);
		Clients.Others.EggProducerSite_Updated(id);
		return id;
	}

	/// <summary>
	/// AddAsync always sends Created and UpdateAsync always sends Updated. SaveAsync instead picks
	/// the event from the incoming Id, as the product and size saves do.
	/// </summary>
	public async Task<Guid> EggProducerSite_SaveAsync(EggProducerSite eggProducerSite)
	{
		var isNew = !eggProducerSite.Id.HasValue;
		var id = await _eggProducerSiteService.SaveAsync(eggProducerSite);
		if (isNew)
			Clients.Others.EggProducerSite_Created(id);
		else
			Clients.Others.EggProducerSite_Updated(id);
		return id;
	}

	/// <summary>
	/// The eggProducerSite passed in must carry an Id for the announcement. The deleted
	/// announcement is sent only when the result is true.
	/// </summary>
	public async Task<bool> EggProducerSite_DeleteAsync(EggProducerSite eggGrader)
	{
		var result = await _eggProducerSiteService.DeleteAsync(eggGrader);
		if (result)
			Clients.Others.EggProducerSite_Deleted(eggGrader.Id.Value);
		return result;
	}

	public async Task<List<EggProductionSystem>> EggProductionSystem_GetAllAsync(string[] includes = null, bool includeDeleted = false)
	{
		return await _eggProductionSystemService.GetAllAsync(includes, includeDeleted);
	}

	public async Task<List<EggProductionSystem>> EggProductionSystem_GetUpdatedSinceAsync(DateTime dateTime, string[] includes = null, bool includeDeleted = false)
	{
		return await _eggProductionSystemService.GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
	}

	public async Task<EggSize> EggSize_FindByIdAsync(Guid id, string[] includes = null)
	{
		return await _eggSizeService.FindByIdAsync(id, includes);
	}

	public async Task<List<EggSize>> EggSize_GetAllAsync(string[] includes = null, bool includeDeleted = false)
	{
		return await _eggSizeService.GetAllAsync(includes, includeDeleted);
	}

	public async Task<PaginatedResult<EggSize>> EggSize_GetPaginatedAsync(int pageNumber, int pageSize, string search = null, string[] includes = null)
	{
		return await _eggSizeService.GetPaginatedAsync(pageNumber, pageSize, search, includes);
	}

	/// <summary>
	/// Returns the service task directly instead of awaiting it. The client gets the same result,
	/// but an exception thrown synchronously by the service call escapes this method rather than
	/// arriving through the returned task.
	/// </summary>
	public Task<List<EggSize>> EggSize_GetUpdatedSinceAsync(DateTime dateTime, string[] includes = null, bool includeDeleted = false)
	{
		return _eggSizeService.GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
	}

	public async Task<EggSize> EggSize_GetFirstAsync(List<SerializableOrderCriterion> serializableOrderCriterion = null, string[] includes = null)
	{
		var orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<EggSize>(soc)).ToList();
		return await _eggSizeService.GetFirstAsync(orderCriteria, includes);
	}

	public async Task<EggSize> EggSize_GetLastAsync(List<SerializableOrderCriterion> serializableOrderCriterion = null, string[] includes = null)
	{
		var orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<EggSize>(soc)).ToList();
		return await _eggSizeService.GetLastAsync(orderCriteria, includes);
	}

	public async Task<EggSize> EggSize_GetNextAsync(Guid currentId, List<SerializableOrderCriterion> serializableOrderCriterion = null, string[] includes = null)
	{
		var orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<EggSize>(soc)).ToList();
		return await _eggSizeService.GetNextAsync(currentId, orderCriteria, includes);
	}

	public async Task<EggSize> EggSize_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion> serializableOrderCriterion = null, string[] includes = null)
	{
		var orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<EggSize>(soc)).ToList();
		return await _eggSizeService.GetPreviousAsync(currentId, orderCriteria, includes);
	}

	/// <summary>
	/// Same create-or-update rule as the other saves: an EggSize with no Id announces
	/// EggSize_Created, otherwise EggSize_Updated, both with the Id the service returned.
	/// </summary>
	public async Task<Guid> EggSize_SaveAsync(EggSize eggSize)
	{
		var isNew = !eggSize.Id.HasValue;
		var id = await _eggSizeService.SaveAsync(eggSize);
		if (isNew)
			Clients.Others.EggSize_Created(id);
		else
			Clients.Others.EggSize_Updated(id);
		return id;
	}

	/// <summary>
	/// The employee methods are read-only, and none of them sends an announcement to other clients.
	/// </summary>
	public async Task<Employee> Employee_FindByIdAsync(Guid id, string[] includes = null)
	{
		return await _employeeService.FindByIdAsync(id, includes);
	}

	public async Task<Employee> Employee_FindByCodeAsync(string code, string[] includes = null)
	{
		return await _employeeService.FindByCodeAsync(code, includes);
	}

	public async Task<List<Employee>> Employee_GetAllAsync(string[] includes = null, bool includeDeleted = false)
	{
		return await _employeeService.GetAllAsync(includes, includeDeleted);
	}

	public async Task<List<Employee>> Employee_GetUpdatedSinceAsync(DateTime dateTime, string[] includes = null, bool includeDeleted = false)
	{
		return await _employeeService.GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
	}

	public async Task<PaginatedResult<Employee>> Employee_GetPaginatedAsync(int pageNumber, int pageSize, string search = null, string[] includes = null)
	{
		return await _employeeService.GetPaginatedAsync(pageNumber, pageSize, search, includes);
	}

	public async Task<Employee> Employee_GetFirstAsync(List<SerializableOrderCriterion> serializableOrderCriterion = null, string[] includes = null)
	{
		// Criteria are converted with Employee as the target type; a null list reaches the service
		// as null.
		var orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Employee>(soc)).ToList();
		return await _employeeService.GetFirstAsync(orderCriteria, includes);
	}
}
