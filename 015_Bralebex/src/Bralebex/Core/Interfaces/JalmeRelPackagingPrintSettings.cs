namespace Bralebex.Core.Interfaces;

/// <summary>
/// The JalmeRel packaging print settings to change on BOMs, locations and terminals.
/// </summary>
public class JalmeRelPackagingPrintSettingsUpdateRequest
{
    public List<BomPatch> Boms { get; set; } = new();

    public List<LocationPatch> Locations { get; set; } = new();

    public List<TerminalPatch> Terminals { get; set; } = new();

    public class BomPatch
    {
        public Guid BomId { get; set; }

        public string? JalmeRelPackagingTemplateCode { get; set; }

        public bool JalmeRelUseAltPackingCenterCode { get; set; }
    }

    public class LocationPatch
    {
        public Guid LocationId { get; set; }

        public string PackingCentreAltCode { get; set; } = string.Empty;
    }

    public class TerminalPatch
    {
        public Guid TerminalId { get; set; }

        public bool IsJalmeRelPackagingPrintActive { get; set; }

        public string FreedotFolder { get; set; } = string.Empty;
    }
}

/// <summary>
/// The ids of the products, locations and terminals that an update changed.
/// </summary>
public class JalmeRelPackagingPrintSettingsUpdateResult
{
    public List<Guid> UpdatedProductIds { get; set; } = new();

    public List<Guid> UpdatedLocationIds { get; set; } = new();

    public List<Guid> UpdatedTerminalIds { get; set; } = new();
}
