using Bralebex.Client.Interfaces;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;

namespace Bralebex.Client.Services;

/// <summary>
/// Hub wrapper for document lines. Add and update return the server-assigned id and raise no local
/// events, unlike the lease store.
/// </summary>
public class ApiDocumentLineService : IDocumentLineService 
{
    private readonly IApiClient _apiClient;

    public ApiDocumentLineService(IApiClient apiCLient)
    {
        _apiClient = apiCLient;
    }

    /// <summary>
    /// Includes name the related data the server should load with each line; null means the server
    /// default.
    /// </summary>
    public async Task<List<DocumentLine>> GetByDocumentIdAsync(Guid documentId, string[]? includes = null)
    {
        return await _apiClient.Hub.DocumentLine_GetByDocumentIdAsync(documentId, includes);
    }
    
    public async Task<Guid> AddAsync(DocumentLine documentLine)
    {
        return await _apiClient.Hub.DocumentLine_AddAsync(documentLine);
    }

    public async Task<Guid> UpdateAsync(DocumentLine documentLine)
    {
        return await _apiClient.Hub.DocumentLine_UpdateAsync(documentLine);
    }
}
