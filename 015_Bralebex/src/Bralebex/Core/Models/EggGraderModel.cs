/*
 * Wraps an egg grader entity for binding. Scalar settings write straight to the entity, and its
 * laying houses, equipments and product mappings are mirrored as model collections. The lane and
 * zone layout is computed on each read from the track and lane counts and the stored zone-lane
 * text. The count and mapping setters raise change notices for the computed Lanes, Zones and
 * HasManualLanes, since those keep no value of their own. The type and packing center navigation
 * setters also set the matching id.
 */
using System.Collections.ObjectModel;
using Bralebex.Core.Entities;

namespace Bralebex.Core.Models;

/// <summary>
/// Change-notifying wrapper over an EggGrader, with its laying houses, equipments and product
/// mappings as models, and the zones and lanes its settings describe.
/// </summary>
public class EggGraderModel : BaseEntityModel<EggGrader, EggGraderModel>, IFactory<EggGrader, EggGraderModel>
{
    public EggGraderModel() : this(new EggGrader()) { }

    public ObservableCollection<EggGraderLayingHouseModel> LayingHouses { get; } = [];

    public ObservableCollection<EggGraderEquipmentModel> EggGraderEquipments { get; } = [];

    public ObservableCollection<EggGraderProductMappingModel> EggGraderProductMappings { get; } = [];

    public EggGraderModel(EggGrader eggGrader) : base(eggGrader)
    {
        // A null entity collection is replaced by an empty list before syncing, so the entity and
        // the model collection always start from a list.
        eggGrader.LayingHouses ??= [];
        SyncCollection(eggGrader.LayingHouses, LayingHouses);
        eggGrader.EggGraderEquipments ??= [];
        SyncCollection(eggGrader.EggGraderEquipments, EggGraderEquipments);
        eggGrader.EggGraderProductMappings ??= [];
        SyncCollection(eggGrader.EggGraderProductMappings, EggGraderProductMappings);
    }

    public static EggGraderModel New(EggGrader e) => new(e);

    public Guid? Id => _entity.Id;

    public string Code
    {
        get => _entity.Code;
        set => SetProperty(_entity.Code, value, _entity, (u, n) => u.Code = n);
    }

    public string Name
    {
        get => _entity.Name;
        set => SetProperty(_entity.Name, value, _entity, (u, n) => u.Name = n);
    }

    public string ImportPath
    {
        get => _entity.ImportPath;
        set => SetProperty(_entity.ImportPath, value, _entity, (u, n) => u.ImportPath = n);
    }

    public string ExportPath
    {
        get => _entity.ExportPath;
        set => SetProperty(_entity.ExportPath, value, _entity, (u, n) => u.ExportPath = n);
    }

    public bool HasAccumulator
    {
        get => _entity.HasAccumulator;
        set => SetProperty(_entity.HasAccumulator, value, _entity, (u, n) => u.HasAccumulator = n);
    }

    public int NumTracks
    {
        get => _entity.NumTracks;
        // Zones is derived from NumTracks, so it is announced as changed too.
        set { SetProperty(_entity.NumTracks, value, _entity, (u, n) => u.NumTracks = n); OnPropertyChanged(nameof(Zones)); }
    }

    public int NumEggGraderLanes
    {
        get => _entity.NumEggGraderLanes;
        // Lanes numbers the regular lanes from NumEggGraderLanes, so it is announced as changed.
        set { SetProperty(_entity.NumEggGraderLanes, value, _entity, (u, n) => u.NumEggGraderLanes = n); OnPropertyChanged(nameof(Lanes)); }
    }

    public int NumManualLanes
    {
        get => _entity.NumManualLanes;
        set
        {
            // The manual lane count affects HasManualLanes, the lane numbering and the manual
            // zone, so all three are announced after the value is stored.
            SetProperty(_entity.NumManualLanes, value, _entity, (u, n) => u.NumManualLanes = n);
            OnPropertyChanged(nameof(HasManualLanes));
            OnPropertyChanged(nameof(Lanes));
            OnPropertyChanged(nameof(Zones));
        }
    }

    public bool HasManualLanes => NumManualLanes > 0;

    public Guid? EggGraderTypeId { get => _entity.EggGraderTypeId; set => SetProperty(_entity.EggGraderTypeId, value, _entity, (u, n) => u.EggGraderTypeId = n); }
    public Guid? PackingCenterLocationId { get => _entity.PackingCenterLocationId; set => SetProperty(_entity.PackingCenterLocationId, value, _entity, (u, n) => u.PackingCenterLocationId = n); }

    public EggGraderType? EggGraderType
    {
        get => _entity.EggGraderType;
        // The id follows the navigation value and becomes null when the type is cleared.
        set { SetProperty(_entity.EggGraderType, value, _entity, (u, n) => u.EggGraderType = n); EggGraderTypeId = value?.Id; }
    }

    public Location? PackingCenterLocation
    {
        get => _entity.PackingCenterLocation;
        set { SetProperty(_entity.PackingCenterLocation, value, _entity, (u, n) => u.PackingCenterLocation = n); PackingCenterLocationId = value?.Id; }
    }

    /// <summary>
    /// Lanes of each track group, read from and written to ZoneLaneMappingStr, a comma-separated
    /// list of "group:lane" pairs, e.g. {1: [1, 2], 2: [3]} is "1:1,1:2,2:3".
    /// </summary>
    public Dictionary<int, List<int>> ZoneLaneMappingsTemp
    {
        // Each read parses the text into a new dictionary, so editing the returned dictionary
        // stores nothing until it is assigned back.
        get => ParseZoneLaneMappings(_entity.ZoneLaneMappingStr);
        set
        {
            // A null value stores an empty string. Groups are sorted, and each group's lanes are
            // deduplicated and sorted, e.g. {2: [5, 3, 3], 1: [4]} becomes "1:4,2:3,2:5".
            var text = string.Join(",", (value ?? [])
                .OrderBy(kv => kv.Key)
                .SelectMany(kv => kv.Value.Distinct().OrderBy(l => l).Select(l => $"{kv.Key}:{l}")));
            SetProperty(_entity.ZoneLaneMappingStr, text, _entity, (u, n) => u.ZoneLaneMappingStr = n);
            OnPropertyChanged(nameof(Zones));
        }
    }

    /// <summary>
    /// Regular lanes 1..NumEggGraderLanes followed by the manual lanes, numbered on after them.
    /// </summary>
    public List<EggGraderLane> Lanes =>
        Enumerable.Range(1, Math.Max(NumEggGraderLanes, 0)).Select(l => new EggGraderLane(l, false))
            .Concat(Enumerable.Range(NumEggGraderLanes + 1, Math.Max(NumManualLanes, 0)).Select(l => new EggGraderLane(l, true)))
            .ToList();

    /// <summary>
    /// One zone per track group (tracks taken in pairs: 1-2, 3-4, ...) with the lanes mapped to
    /// it, and, when the grader has manual lanes, a manual zone "M" holding them.
    /// </summary>
    public List<EggGraderZone> Zones
    {
        get
        {
            // The mappings are read once here rather than once per group, since every read parses
            // the text.
            var mappings = ZoneLaneMappingsTemp;
            var zones = new List<EggGraderZone>();
            var trackGroupNum = 1;
            // Tracks are taken in pairs, and an odd last track forms a group alone: NumTracks 5
            // gives groups 1 (tracks 1, 2), 2 (3, 4) and 3 (5). A zero or negative count gives no
            // groups.
            for (var track = 1; track <= NumTracks; track += 2, trackGroupNum++)
            {
                var tracks = track + 1 <= NumTracks ? new List<int> { track, track + 1 } : new List<int> { track };
                zones.Add(new EggGraderZone
                {
                    Id = trackGroupNum.ToString(),
                    Tracks = tracks,
                    Lanes = mappings.TryGetValue(trackGroupNum, out var lanes) ? lanes : [],
                    IsManual = false,
                });
            }

            // The manual zone has no tracks and takes its lanes from Lanes, e.g. 4 regular and 2
            // manual lanes give it lanes 5 and 6.
            if (HasManualLanes)
            {
                zones.Add(new EggGraderZone
                {
                    Id = EggGraderZone.ManualZoneId,
                    Tracks = [],
                    Lanes = Lanes.Where(l => l.IsManual).Select(l => l.LaneNum).ToList(),
                    IsManual = true,
                });
            }

            return zones;
        }
    }

    private static Dictionary<int, List<int>> ParseZoneLaneMappings(string? text)
    {
        var result = new Dictionary<int, List<int>>();
        // Null, empty or whitespace text gives an empty map.
        if (string.IsNullOrWhiteSpace(text))
            return result;

        foreach (var pair in text.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
        {
            var parts = pair.Split(':');
            // Malformed pairs are skipped rather than rejected: "1:2, x, 1:2:3, 1:2, 2:3" yields
            // {1: [2], 2: [3]}.
            if (parts.Length != 2 || !int.TryParse(parts[0], out var group) || !int.TryParse(parts[1], out var lane))
                continue;
            if (!result.TryGetValue(group, out var lanes))
                result[group] = lanes = [];
            // Duplicate lanes are dropped, and lanes keep the order in which they first appear.
            if (!lanes.Contains(lane))
                lanes.Add(lane);
        }

        return result;
    }
}
