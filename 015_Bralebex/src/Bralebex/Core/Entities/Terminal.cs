using Bralebex.Core.Enums;
using PolyType;

namespace Bralebex.Core.Entities;

/// <summary>Runtime hardware binding for a specific terminal/device installation.</summary>
[GenerateShape]
public partial class Terminal : BaseDbEntity
{
    /// <summary>
    /// The null! initializer only silences nullable warnings; nothing here sets a value, so Name
    /// stays null until a caller or loader assigns it.
    /// </summary>
    public string Name { get; set; } = null!;

    /// <summary>Operator entered this code in LocationSearchWindow to pair the device with this terminal.</summary>
    public string Code { get; set; } = null!;

    /// <summary>Local packaging printer queue assigned to this terminal.</summary>
    public string DocumentPrinter { get; set; } = null!;

    /// <summary>
    /// Optional pairing id of the remote terminal used as document printer gateway.
    /// When set, local packaging document jobs can be delegated to that terminal's queue.
    /// </summary>
    public Guid? DocumentPrinterTerminalId { get; set; }

    /// <summary>Local pallet-label report stream assigned to this terminal.</summary>
    public string DocumentReport { get; set; } = null!;

    /// <summary>Default local packaging label copies for this terminal.</summary>
    public int DocumentNumCopies { get; set; }

    /// <summary>
    /// Local pallet-label printer queue. Like the other null! strings, it holds null until
    /// assigned.
    /// </summary>
    public string PalletLabelPrinter { get; set; } = null!;

    /// <summary>
    /// Optional pairing id of the remote terminal used as pallet label printer queue gateway.
    /// When set, pallet label print jobs can be delegated to that terminal's printer queue.
    /// </summary>
    public Guid? PalletLabelPrinterTerminalId { get; set; }

    /// <summary>
    /// Report and copy count used for pallet labels; the copy count defaults to 0 unless set.
    /// </summary>
    public string PalletLabelReport { get; set; } = null!;
    public int PalletLabelNumCopies { get; set; }
    /// <summary>
    /// Export pallet labels keep their own printer, report and copies, separate from the normal
    /// pallet-label settings.
    /// </summary>
    public string ExpPalletLabelPrinter { get; set; } = null!;

    /// <summary>
    /// Optional pairing id of the remote terminal used as export pallet label printer queue gateway.
    /// When set, export pallet label print jobs can be delegated to that terminal's printer queue.
    /// </summary>
    public Guid? ExpPalletLabelPrinterTerminalId { get; set; }

    public string ExpPalletLabelReport { get; set; } = null!;
    /// <summary>
    /// Defaults to 0 unless set.
    /// </summary>
    public int ExpPalletLabelNumCopies { get; set; }
    /// <summary>
    /// Local packaging-label printer queue, separate from DocumentPrinter.
    /// </summary>
    public string PackagingLabelPrinter { get; set; } = null!;

    /// <summary>
    /// Optional pairing id of the remote terminal used as packaging label printer queue gateway.
    /// When set, packaging label label print jobs can be delegated to that terminal's printer queue.
    /// </summary>
    public Guid? PackagingLabelPrinterTerminalId { get; set; }

    public string PackagingLabelReport { get; set; } = null!;
    /// <summary>
    /// Defaults to 0 unless set.
    /// </summary>
    public int PackagingLabelNumCopies { get; set; }

    /// <summary>Optional template used to prefill printer settings when creating terminal printer rows.</summary>
    public Guid? TerminalTemplateId { get; set; }

    /// <summary>Terminal type for reference (S modelo, S1, S2...).</summary>
    public Guid? TerminalTypeId { get; set; }
    /// <summary>
    /// Each optional id here pairs with the navigation of the same name further down.
    /// </summary>
    public Guid? LocationId { get; set; }
    public Guid? SeriesId { get; set; }
    public Guid? EggGraderId { get; set; }

    /// <summary>Location where components are sent after A1→A2 (reentry to A1 region).</summary>
    public Guid? ComponentLocationId { get; set; }

    /// <summary>Location where finished products are sent after A1→A2 (exit to packaging).</summary>
    public Guid? FinishedProductLocationId { get; set; }

    /// <summary>
    /// Key of the trade-lot code algorithm this terminal must use when generating
    /// packaging labels in Screen_Packaging_Ck. Defaults to "CK1". Concrete algorithms
    /// are registered as IPackagingLotCodeAlgorithm; unknown keys fall back to CK1.
    /// </summary>
    public string TradeLotCodeAlgorithmKey { get; set; } = "CK1";

    /// <summary>
    /// When true, terminals attached to this packaging station
    /// immediately print every pallet label created through normal flow.
    /// </summary>
    public bool IsJalmeRelPackagingPrintActive { get; set; }

    /// <summary>Base folder where Freedot reads packaging templates and export paths are resolved.</summary>
    public string FreedotFolder { get; set; } = null!;

    /// <summary>
    /// How stock batch transitions should be applied to production records on this terminal.
    /// AutomaticWriteback = commit changes to PVS on each batch transition (e.g. Paletização).
    /// ConfirmBeforeWriteback = show a confirmation dialog before committing to PVS (e.g. Packaging).
    /// PendingUntilLaunch = queue changes locally; PVS updated when the launch document executes.
    /// Null = not applicable to this production area.
    /// </summary>
    public BatchConfirmationPolicy? BatchConfirmationPolicy { get; set; }

    /// <summary>If false, hidden from UI but config is kept.</summary>
    public bool IsActive { get; set; } = true;

    /// <summary>
    /// Navigations for LocationId, SeriesId, EggGraderId, ComponentLocationId,
    /// FinishedProductLocationId, TerminalTemplateId and TerminalTypeId. ComponentLocation and
    /// FinishedProductLocation use the same Location type as Location.
    /// </summary>
    public Location? Location { get; set; }
    public Series? Series { get; set; }
    public EggGrader? EggGrader { get; set; }
    public Location? ComponentLocation { get; set; }
    public Location? FinishedProductLocation { get; set; }
    public TerminalTemplate? TerminalTemplate { get; set; }
    public TerminalType? TerminalType { get; set; }
    /// <summary>
    /// Both collections start empty but the type still allows null, so code reading them should
    /// handle null as well as an empty list.
    /// </summary>
    public List<TerminalQuickLocation>? TerminalQuickLocations { get; set; } = [];
    public List<TerminalPrinter>? TerminalPrinters { get; set; } = [];
    public List<TerminalDocumentTemplateRule>? TerminalDocumentTemplateRules { get; set; } = [];
    /// <summary>
    /// These four point back at other Terminal rows and match the DocumentPrinterTerminalId,
    /// PalletLabelPrinterTerminalId, ExpPalletLabelPrinterTerminalId and
    /// PackagingLabelPrinterTerminalId gateway ids.
    /// </summary>
    public Terminal? DocumentPrinterTerminal { get; set; }
    public Terminal? PalletLabelPrinterTerminal { get; set; }
    public Terminal? ExpPalletLabelPrinterTerminal { get; set; }
    public Terminal? PackagingLabelPrinterTerminal { get; set; }
}
