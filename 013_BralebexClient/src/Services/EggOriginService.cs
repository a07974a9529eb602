using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.ValueObjects;

namespace Bralebex.Client.Services;

/// <summary>
/// Builds the egg origins from the active producer sites: one origin for each active location
/// (laying house) of a site, or one without location for a site that has none. The supplier is the
/// site's own.
/// </summary>
public class EggOriginService : IEggOriginService
{
    private readonly IEggProducerSiteService _eggProducerSiteService;

    public EggOriginService(IEggProducerSiteService eggProducerSiteService)
    {
        _eggProducerSiteService = eggProducerSiteService;
    }

    public async Task<List<EggOrigin>> GetAllAsync(EggOriginFilter? filter = null)
    {
        var siteFilter = new EggProducerSiteFilter
        {
            EggProducerTypeCode = filter?.EggProducerTypeCode,
            EggProductionSystemIds = filter?.EggProductionSystemId is { } eggProductionSystemId ? [eggProductionSystemId] : null,
            IsActive = true,
        };
        var sites = await _eggProducerSiteService.GetAllAsync(filter: siteFilter,
            includes: [nameof(EggProducerSite.Supplier), nameof(EggProducerSite.EggProductionSystem), nameof(EggProducerSite.Locations)]);

        // The site conditions are applied here too, so the origins match the filter whatever the
        // site service narrows.
        var origins = new List<EggOrigin>();
        foreach (var site in sites.Where(s => s.IsActive
            && (filter?.EggProducerTypeCode == null || s.EggProducerTypeCode == filter.EggProducerTypeCode)
            && (filter?.EggProductionSystemId == null || s.EggProductionSystemId == filter.EggProductionSystemId)))
        {
            var locations = (site.Locations ?? []).Where(l => l.IsActive).ToList();
            if (locations.Count == 0)
            {
                origins.Add(new EggOrigin { EggProducerSite = site, Location = null, Supplier = site.Supplier });
                continue;
            }

            foreach (var location in locations)
            {
                origins.Add(new EggOrigin { EggProducerSite = site, Location = location, Supplier = site.Supplier });
            }
        }

        if (filter?.LocationIds != null)
        {
            origins = origins.Where(o => o.Location?.Id != null && filter.LocationIds.Contains(o.Location.Id.Value)).ToList();
        }

        return origins;
    }
}
