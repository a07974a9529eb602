/*
 * Two read calls, each passing its arguments straight to the matching DocumentType_ hub method.
 * Search and filter are optional and are applied by the server, and no cache or event is involved.
 */
using Bralebex.Client.Interfaces;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;

namespace Bralebex.Client.Services;

/// <summary>
/// Read-only access to document types through the server hub.
/// </summary>
public class ApiDocumentTypeService : IDocumentTypeService
{
    private readonly IApiClient _apiClient;

    public ApiDocumentTypeService(IApiClient apiCLient)
    {
        _apiClient = apiCLient;
    }

    public async Task<List<DocumentType>> GetAllAsync(string? search = null, DocumentTypeFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.DocumentType_GetAllAsync(search, filter, includes, includeDeleted);
    }

    /// <summary>
    /// An incremental fetch. The cut-off is sent unchanged, and includeDeleted lets a caller also
    /// learn of removed types.
    /// </summary>
    public async Task<List<DocumentType>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.DocumentType_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
    }
}
