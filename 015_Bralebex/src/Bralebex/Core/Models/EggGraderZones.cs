using CommunityToolkit.Mvvm.ComponentModel;

namespace Bralebex.Core.Models;

/// <summary>
/// A lane of an egg grader; manual lanes are filled by hand rather than by the grader.
/// </summary>
public record EggGraderLane(int LaneNum, bool IsManual);

/// <summary>
/// An infeed zone of an egg grader: the tracks eggs enter on and the lanes they can reach.
/// </summary>
public class EggGraderZone
{
    /// <summary>
    /// Id of the zone that holds the manual lanes.
    /// </summary>
    public const string ManualZoneId = "M";

    public required string Id { get; init; }
    public required List<int> Tracks { get; init; }
    public required List<int> Lanes { get; init; }
    public required bool IsManual { get; init; }
}

/// <summary>
/// Zones whose lanes overlap, directly or through other zones, so what enters any of them can end
/// in the same lanes; production batches are tracked per partition.
/// </summary>
public class EggGraderPartition
{
    public required List<EggGraderZone> Zones { get; init; }

    public List<int> Lanes => Zones.SelectMany(z => z.Lanes).Distinct().OrderBy(l => l).ToList();

    /// <summary>
    /// The zone ids in order, joined by commas; it identifies the partition.
    /// </summary>
    public string ZonesText => string.Join(',', Zones.Select(z => z.Id).OrderBy(z => z, StringComparer.Ordinal));

    /// <summary>
    /// Groups the zones into partitions: two zones share a partition when they share a lane,
    /// directly or through other zones. A zone without lanes forms a partition of its own.
    /// </summary>
    public static List<EggGraderPartition> FromZones(IEnumerable<EggGraderZone> zones)
    {
        var groups = new List<List<EggGraderZone>>();
        foreach (var zone in zones)
        {
            var touching = groups.Where(g => g.Any(z => z.Lanes.Intersect(zone.Lanes).Any())).ToList();
            var merged = touching.SelectMany(g => g).Append(zone).ToList();
            foreach (var g in touching)
                groups.Remove(g);
            groups.Add(merged);
        }

        return groups.Select(g => new EggGraderPartition { Zones = g }).ToList();
    }
}

/// <summary>
/// A zone offered for selection, e.g. when choosing the zones a supply feeds.
/// </summary>
public partial class EggGraderZoneModel(EggGraderZone zone) : ObservableObject
{
    public EggGraderZone Zone { get; } = zone;

    public string Id => Zone.Id;
    public bool IsManual => Zone.IsManual;

    [ObservableProperty]
    public partial bool IsSelected { get; set; }

    [ObservableProperty]
    public partial bool IsEnabled { get; set; } = true;

    [ObservableProperty]
    public partial bool IsVisible { get; set; } = true;
}

/// <summary>
/// A lane offered for selection, e.g. when choosing the lanes a product is packed on.
/// </summary>
public partial class EggGraderLaneModel(EggGraderLane lane) : ObservableObject
{
    public int LaneNum => lane.LaneNum;
    public bool IsManual => lane.IsManual;

    /// <summary>
    /// Whether a product of the run is on the lane now.
    /// </summary>
    [ObservableProperty]
    public partial bool IsActive { get; set; }

    [ObservableProperty]
    public partial bool IsEnabled { get; set; } = true;

    [ObservableProperty]
    public partial bool IsSelected { get; set; }
}
