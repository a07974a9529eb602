using System.ComponentModel.DataAnnotations.Schema;

namespace Bralebex.Core.Entities;

/// <summary>
/// A place in the location tree: sites, packing centres, warehouses and the virtual locations of
/// egg graders. Each location has a type and, unless its type is a root, a parent.
/// </summary>
public class Location : BaseDbEntity
{
    /// <summary>
    /// Fixed ids of the built-in virtual locations; they must match the stored rows.
    /// </summary>
    public static readonly Guid ProductionId = Guid.Parse("20093BDE-9842-46CB-BF45-18AC3F2EB669");
    public static readonly Guid InTransitId = Guid.Parse("4B525DE1-6CA9-41D5-B2E0-55122BBFE22B");
    public static readonly Guid BreakageLossId = Guid.Parse("90F901CC-5C3F-4307-B030-A17FCCC8DAE1");

    public string? Name { get; set; }
    public string? Code { get; set; }
    public Guid? ParentId { get; set; }
    public Guid? TypeId { get; set; }
    public bool IsActive { get; set; } = true;
    public bool CanReceiveEggs { get; set; }
    public bool CanStoreFinishedProducts { get; set; }
    public bool CanSupplyProductionComponents { get; set; }
    public Guid? EggProducerSiteId { get; set; }
    public string? PackingCentreCode { get; set; }
    public string? PackingCentreAltCode { get; set; }
    public string? Address { get; set; }
    public string? City { get; set; }
    public string? PostalCode { get; set; }
    public Guid? CountryId { get; set; }
    public bool IsVirtual { get; set; }
    public string? Gln { get; set; }

    /// <summary>
    /// Set on the virtual locations of an egg grader: the grader and its track number.
    /// </summary>
    public Guid? EggGraderId { get; set; }
    public int? EggGraderTrackNum { get; set; }

    public Location? Parent { get; set; }
    public LocationType? Type { get; set; }
    public EggProducerSite? EggProducerSite { get; set; }
    public Country? Country { get; set; }

    public List<Location>? Children { get; set; }
    public List<Terminal>? Terminals { get; set; }

    /// <summary>
    /// True for the in-transit location.
    /// </summary>
    [NotMapped]
    public bool IsTransit => Id == InTransitId;
}
