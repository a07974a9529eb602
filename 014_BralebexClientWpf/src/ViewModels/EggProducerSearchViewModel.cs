/*
 * Loads the origins that match the filter given at construction, then narrows them in memory by
 * the search text and sorts them by supplier name and then code.
 */
using Bralebex.Core.Enums;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.ValueObjects;
using Bralebex.DependencyInjection.Infrastructure;

namespace Bralebex.Client.Wpf.ViewModels;

/// <summary>
/// Lists the egg origins (producer site, its location and supplier) of a production system,
/// optionally of one producer type and only at the eligible locations, and closes with the chosen
/// origin.
/// </summary>
public partial class EggProducerSearchViewModel : SearchViewModelBase<EggOrigin>
{
    private readonly IEggOriginService _eggOriginService;

    private readonly Guid? _eggProductionSystemId;
    private readonly EggProducerTypeCode? _eggProducerType;
    private readonly List<Guid>? _eligibleEggProducerIds;

    public EggProducerSearchViewModel(Guid? eggProductionSystemId = null, EggProducerTypeCode? eggProducerType = null, List<Guid>? eligibleEggProducerIds = null)
    {
        _eggOriginService = ServiceLocator.GetRequiredService<IEggOriginService>();

        _eggProductionSystemId = eggProductionSystemId;
        _eggProducerType = eggProducerType;
        _eligibleEggProducerIds = eligibleEggProducerIds;

        _ = RefreshItemsAsync();
    }

    protected override async Task<IEnumerable<EggOrigin>> LoadItemsAsync()
    {
        // The eligible ids go into the filter's LocationIds; constructor arguments left null pass
        // through as null.
        var filter = new EggOriginFilter
        {
            EggProductionSystemId = _eggProductionSystemId,
            EggProducerTypeCode = _eggProducerType,
            LocationIds = _eligibleEggProducerIds,
        };

        var origins = await _eggOriginService.GetAllAsync(filter);
        // The search runs here, not in the service: the trimmed text must appear in the code or
        // supplier name, ignoring case, and blank text keeps every origin, so "ab" matches a code
        // of "X-AB1".
        var search = SearchQuery.Trim();

        return origins
            .Where(o => search.Length == 0
                || o.Code.Contains(search, StringComparison.OrdinalIgnoreCase)
                || o.SupplierName.Contains(search, StringComparison.OrdinalIgnoreCase))
            .OrderBy(o => o.SupplierName)
            .ThenBy(o => o.Code);
    }

    /// <summary>
    /// Origins are identified by their code.
    /// </summary>
    protected override object GetKey(EggOrigin item) => item.Code;
}
