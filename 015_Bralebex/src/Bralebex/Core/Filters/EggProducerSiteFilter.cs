namespace Bralebex.Core.Filters;

using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Enums;

/// <summary>
/// Configuration parameters for filtering <see cref="EggProducerSite"/> query results.
/// </summary>
public class EggProducerSiteFilter
{
    /// <summary>Gets or sets the desired egg-producer classification.</summary>
    public EggProducerTypeCode? EggProducerTypeCode { get; set; }

    /// <summary>Gets or sets the set of egg-production system identifiers to include.</summary>
    public List<Guid>? EggProductionSystemIds { get; set; }

    /// <summary>Gets or sets the set of identifiers to exclude from results.</summary>
    public List<Guid>? ExcludedIds { get; set; }

    /// <summary>Gets or sets the supplier identifier filter.</summary>
    public SetFilter<Guid>? SupplierIdFilter { get; set; }

    /// <summary>Gets or sets a value indicating whether only active sites should be returned.</summary>
    public bool? IsActive { get; set; }
}
