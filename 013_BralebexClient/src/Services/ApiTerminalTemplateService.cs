/*
 * Client-side TerminalTemplate service backed by the server hub. Reads, paging and ordered
 * navigation pass straight through. Add, update and delete raise entity events on the shared event
 * store once the hub call completes. OrderCriterion lists are converted to
 * SerializableOrderCriterion before sending, because the hub methods take that form. SaveAsync
 * routes to add or update by whether the template has an id.
 */
using Bralebex.Client.Interfaces;
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.Core.ValueObjects;
using Bralebex.Events.Events;
using Bralebex.Events.Interfaces;
using System.Linq.Expressions;

namespace Bralebex.Client.Services;

public class ApiTerminalTemplateService : ITerminalTemplateService
{
    private readonly IApiClient _apiClient;
    private readonly IEntityEventStore _entityEventStore;

    public ApiTerminalTemplateService(IApiClient apiCLient, IEntityEventStore entityEventStore)
    {
        _apiClient = apiCLient;
        _entityEventStore = entityEventStore;
    }

    #region ITerminalTemplateService

    public async Task<List<TerminalTemplate>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.TerminalTemplate_GetAllAsync(includes, includeDeleted);
    }

    public async Task<List<TerminalTemplate>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.TerminalTemplate_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
    }

    public async Task<PaginatedResult<TerminalTemplate>> GetPaginatedAsync(int pageNumber,
        int pageSize,
        string? search = null,
        string[]? includes = null)
    {
        return await _apiClient.Hub.TerminalTemplate_GetPaginatedAsync(pageNumber, pageSize, search, includes);
    }

    public async Task<TerminalTemplate?> FindByIdAsync(Guid id, string[]? includes = null)
    {
        return await _apiClient.Hub.TerminalTemplate_FindByIdAsync(id, includes);
    }

    public async Task<TerminalTemplate?> GetFirstAsync(List<OrderCriterion<TerminalTemplate>>? orderCriteria = null, string[]? includes = null)
    {
        // A null criteria list stays null through the null-conditional chain rather than becoming
        // an empty list. Otherwise each criterion is converted one by one, keeping its position in
        // the list.
        var serializableCriteria = orderCriteria?
            .Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc))
            .ToList();

        return await _apiClient.Hub.TerminalTemplate_GetFirstAsync(serializableCriteria, includes);
    }

    public async Task<TerminalTemplate?> GetLastAsync(List<OrderCriterion<TerminalTemplate>>? orderCriteria = null, string[]? includes = null)
    {
        var serializableCriteria = orderCriteria?
            .Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc))
            .ToList();

        return await _apiClient.Hub.TerminalTemplate_GetLastAsync(serializableCriteria, includes);
    }

    public async Task<TerminalTemplate?> GetNextAsync(Guid currentId, List<OrderCriterion<TerminalTemplate>>? orderCriteria = null, string[]? includes = null)
    {
        var serializableCriteria = orderCriteria?
            .Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc))
            .ToList();

        // The next template is resolved by the hub relative to currentId, under the same converted
        // ordering used by the other navigation methods.
        return await _apiClient.Hub.TerminalTemplate_GetNextAsync(currentId, serializableCriteria, includes);
    }

    public async Task<TerminalTemplate?> GetPreviousAsync(Guid currentId, List<OrderCriterion<TerminalTemplate>>? orderCriteria = null, string[]? includes = null)
    {
        var serializableCriteria = orderCriteria?
            .Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc))
            .ToList();

        return await _apiClient.Hub.TerminalTemplate_GetPreviousAsync(currentId, serializableCriteria, includes);
    }

    public async Task<Guid> AddAsync(TerminalTemplate terminalTemplate)
    {
        var id = await _apiClient.Hub.TerminalTemplate_AddAsync(terminalTemplate);
        // The created event carries the id returned by the hub and is raised only after the call
        // returns; a thrown call raises nothing.
        _entityEventStore.Raise(new EntityCreatedEvent<TerminalTemplate, Guid>(id));
        return id;
    }

    public async Task<Guid> UpdateAsync(TerminalTemplate terminalTemplate)
    {
        var id = await _apiClient.Hub.TerminalTemplate_UpdateAsync(terminalTemplate);
        // The updated event likewise uses the id the hub returns, not the one on the passed
        // template.
        _entityEventStore.Raise(new EntityUpdatedEvent<TerminalTemplate, Guid>(id));
        return id;
    }

    public async Task<Guid> SaveAsync(TerminalTemplate terminalTemplate)
    {
        // A template without an id is added; one with an id is updated.
        if (!terminalTemplate.Id.HasValue)
            return await AddAsync(terminalTemplate);

        return await UpdateAsync(terminalTemplate);
    }

    public async Task<bool> DeleteAsync(TerminalTemplate terminalTemplate)
    {
        var result = await _apiClient.Hub.TerminalTemplate_DeleteAsync(terminalTemplate);
        // Only a true result raises the deleted event. Because the hub returns just a bool, the
        // event uses the template's own id, and Id!.Value throws if that id is null.
        if (result)
            _entityEventStore.Raise(new EntityDeletedEvent<TerminalTemplate, Guid>(terminalTemplate.Id!.Value));
        return result;
    }


    #endregion

}
