/*
 * Asks the hub for packaging material stock for a pack spec product, a quantity and a location id,
 * and returns the hub's stock models unchanged; nothing is calculated or cached here.
 */
using Bralebex.Client.Interfaces;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.Core.ValueObjects;

namespace Bralebex.Client.Services;

public class ApiPackagingMaterialService : IPackagingMaterialService
{
    private readonly IApiClient _apiClient;

    public ApiPackagingMaterialService(IApiClient apiCLient)
    {
        _apiClient = apiCLient;
    }

    public async Task<List<PackagingMaterialStockModel>> GetPackagingMaterialStockAsync(PackSpecProduct packSpecProduct, decimal quantity, Guid locationId)
    {
        return await _apiClient.Hub.PackagingMaterial_GetPackagingMaterialStockAsync(packSpecProduct, quantity, locationId);
    }
}
