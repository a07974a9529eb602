/*
 * Each method hands its arguments unchanged to the matching DocumentTypeDocumentStatusMapping_ hub
 * method and returns the hub's answer as it comes back. Nothing is cached and no event is raised,
 * so every call reaches the server and sees its current data.
 */
using Bralebex.Client.Interfaces;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;

namespace Bralebex.Client.Services;

/// <summary>
/// Read-only access through the server hub to the statuses each document type may use.
/// </summary>
public class ApiDocumentTypeDocumentStatusMappingService : IDocumentTypeDocumentStatusMappingService
{
    /// <summary>
    /// The only dependency. Its Hub property is read again on each call rather than kept in a
    /// field.
    /// </summary>
    private readonly IApiClient _apiClient;

    public ApiDocumentTypeDocumentStatusMappingService(IApiClient apiCLient)
    {
        _apiClient = apiCLient;
    }

    /// <summary>
    /// Null means the hub found no mapping with this id. Includes names the related data to load
    /// alongside it.
    /// </summary>
    public async Task<DocumentTypeDocumentStatusMapping?> FindByIdAsync(Guid id, string[]? includes = null)
    {
        return await _apiClient.Hub.DocumentTypeDocumentStatusMapping_FindByIdAsync(id, includes);
    }

    public async Task<List<DocumentTypeDocumentStatusMapping>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.DocumentTypeDocumentStatusMapping_GetAllAsync(includes, includeDeleted);
    }

    /// <summary>
    /// Only the mappings of the given document type. This is the call for listing the statuses one
    /// type may use.
    /// </summary>
    public async Task<List<DocumentTypeDocumentStatusMapping>> GetByDocumentTypeIdAsync(Guid documentTypeId, string[]? includes = null)
    {
        return await _apiClient.Hub.DocumentTypeDocumentStatusMapping_GetByDocumentTypeIdAsync(documentTypeId, includes);
    }

    /// <summary>
    /// The cut-off time is sent as given, with no time-zone conversion here, so the caller decides
    /// whether it is local or UTC.
    /// </summary>
    public async Task<List<DocumentTypeDocumentStatusMapping>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.DocumentTypeDocumentStatusMapping_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
    }
}
