/*
 * Describes a terminal: its name and code, four printer setups, the locations, series, grader,
 * template and type it links to, and its quick locations, printers and document rules. Each
 * printer setup (document, pallet label, ExpPalletLabel and packaging label) repeats the same four
 * fields: an optional id of another terminal, a printer name, a report name and a copy count. Each
 * such id has a matching navigation property at the end that points back to the Terminal type
 * itself.
 */
using Bralebex.Core.Enums;

namespace Bralebex.Core.Entities;

public partial class Terminal : BaseDbEntity
{
    public string Name { get; set; } = string.Empty;
    public string Code { get; set; } = string.Empty;
    public Guid? DocumentPrinterTerminalId { get; set; }
    public string DocumentPrinter { get; set; } = string.Empty;
    public string DocumentReport { get; set; } = string.Empty;
    /// <summary>
    /// Copy counts default to 1 for every setup, not 0.
    /// </summary>
    public int DocumentNumCopies { get; set; } = 1;
    public Guid? PalletLabelPrinterTerminalId { get; set; }
    public string PalletLabelPrinter { get; set; } = string.Empty;
    public string PalletLabelReport { get; set; } = string.Empty;
    public int PalletLabelNumCopies { get; set; } = 1;
    public Guid? ExpPalletLabelPrinterTerminalId { get; set; }
    public string ExpPalletLabelPrinter { get; set; } = string.Empty;
    public string ExpPalletLabelReport { get; set; } = string.Empty;
    public int ExpPalletLabelNumCopies { get; set; } = 1;
    public Guid? PackagingLabelPrinterTerminalId { get; set; }
    public string PackagingLabelPrinter { get; set; } = string.Empty;
    public string PackagingLabelReport { get; set; } = string.Empty;
    public int PackagingLabelNumCopies { get; set; } = 1;
    public Guid? TerminalTemplateId { get; set; }
    public Guid? TerminalTypeId { get; set; }
    public Guid? LocationId { get; set; }
    public Guid? SeriesId { get; set; }
    public Guid? EggGraderId { get; set; }
    /// <summary>
    /// Defaults to an empty string rather than null, like the other text fields here.
    /// </summary>
    public string TradeLotCodeAlgorithmKey { get; set; } = string.Empty;
    public Guid? ComponentLocationId { get; set; }
    public Guid? FinishedProductLocationId { get; set; }
    public bool IsJalmeRelPackagingPrintActive { get; set; }
    /// <summary>
    /// Nullable, so a terminal may carry no policy at all.
    /// </summary>
    public BatchConfirmationPolicy? BatchConfirmationPolicy { get; set; }
    public bool IsActive { get; set; }
    public string FreedotFolder { get; set; } = string.Empty;

    public Location Location { get; set; }
    public Series Series { get; set; }
    public EggGrader EggGrader { get; set; }
    public Location ComponentLocation { get; set; }
    public Location FinishedProductLocation { get; set; }

    public TerminalTemplate TerminalTemplate { get; set; }
    public TerminalType TerminalType { get; set; }
    /// <summary>
    /// These lists have no initializer and stay null until assigned.
    /// </summary>
    public List<TerminalQuickLocation> TerminalQuickLocations { get; set; }
    public List<TerminalPrinter> TerminalPrinters { get; set; }
    public List<TerminalDocumentTemplateRule> TerminalDocumentTemplateRules { get; set; }

    // Self-references for printer-primary relationships
    public Terminal DocumentPrinterTerminal { get; set; }
    public Terminal PalletLabelPrinterTerminal { get; set; }
    public Terminal ExpPalletLabelPrinterTerminal { get; set; }
    public Terminal PackagingLabelPrinterTerminal { get; set; }
}
