/*
 * Document line reads and writes through the API hub. Fetching all lines goes through the document
 * query and flattens the results, while the other calls forward directly to line-specific hub
 * methods.
 */
using Bralebex.Client.Interfaces;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;

namespace Bralebex.Client.Services;

public class ApiDocumentLineService : IDocumentLineService 
{
    private readonly IApiClient _apiClient;

    public ApiDocumentLineService(IApiClient apiCLient)
    {
        _apiClient = apiCLient;
    }

    /// <summary>
    /// The hub lists lines only through their documents, so this loads every document with its
    /// lines; includes name what to load with each line.
    /// </summary>
    public async Task<List<DocumentLine>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        // Prefixes each include with "DocumentLines." and adds "DocumentLines" itself, e.g.
        // ["Product"] becomes ["DocumentLines", "DocumentLines.Product"].
        var documentIncludes = (includes ?? []).Select(include => "DocumentLines." + include).Prepend("DocumentLines").ToArray();
        var documents = await _apiClient.Hub.Document_GetAllAsync(null, null, documentIncludes, includeDeleted);
        // Documents without a loaded line list contribute nothing. Unless includeDeleted is set,
        // deleted lines are also filtered out here, on top of the flag passed to the document
        // query.
        return documents
            .SelectMany(document => document.DocumentLines ?? [])
            .Where(documentLine => includeDeleted || !documentLine.IsDeleted)
            .ToList();
    }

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
