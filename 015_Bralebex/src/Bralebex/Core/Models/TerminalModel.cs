/*
 * Wraps a terminal's settings: name and code, label printer, report and copy count for three label
 * kinds, a folder path, and links to location, series, grader and stock locations. Each link
 * setter updates its id too. The terminal's document template rules are mirrored into models, and
 * GetDocumentPrintOptions chooses, per document type, between a matching rule and the terminal's
 * general document printer. DocumentPrintOptions carries the chosen settings and checks that all
 * of them are present.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using Bralebex.Core.Entities;

namespace Bralebex.Core.Models;

/// <summary>
/// Change-notifying wrapper over a Terminal with its document template rules as models.
/// </summary>
public partial class TerminalModel : BaseEntityModel<Terminal, TerminalModel>, IFactory<Terminal, TerminalModel>
{
    public TerminalModel() : this(new Terminal()) { }

    public ObservableCollection<TerminalDocumentTemplateRuleModel> TerminalDocumentTemplateRules { get; } = [];

    public TerminalModel(Terminal terminal) : base(terminal)
    {
        // A terminal loaded without its rules gets an empty list first, so SyncCollection is
        // handed a list and the rule models start empty.
        terminal.TerminalDocumentTemplateRules ??= [];
        SyncCollection(terminal.TerminalDocumentTemplateRules, TerminalDocumentTemplateRules, e => new TerminalDocumentTemplateRuleModel(e));
    }

    /// <summary>
    /// Static factory required by IFactory; it wraps the given entity the same way as the
    /// constructor.
    /// </summary>
    public static TerminalModel New(Terminal e) => new(e);

    public Guid? Id => _entity.Id;

    public string Name
    {
        get => _entity.Name;
        set => SetProperty(_entity.Name, value, _entity, (u, n) => u.Name = n);
    }

    public string Code
    {
        get => _entity.Code;
        set => SetProperty(_entity.Code, value, _entity, (u, n) => u.Code = n);
    }

    /// <summary>
    /// For each of the three label kinds, the printer terminal id and printer name are read-only
    /// here; only the report and copy count can be set through the model.
    /// </summary>
    public Guid? PalletLabelPrinterTerminalId => _entity.PalletLabelPrinterTerminalId;
    public string? PalletLabelPrinter => _entity.PalletLabelPrinter;
    public string? PalletLabelReport
    {
        get => _entity.PalletLabelReport;
        set => SetProperty(_entity.PalletLabelReport, value, _entity, (u, n) => u.PalletLabelReport = n!);
    }
    public int PalletLabelNumCopies
    {
        get => _entity.PalletLabelNumCopies;
        set => SetProperty(_entity.PalletLabelNumCopies, value, _entity, (u, n) => u.PalletLabelNumCopies = n);
    }

    public Guid? ExpPalletLabelPrinterTerminalId => _entity.ExpPalletLabelPrinterTerminalId;
    public string? ExpPalletLabelPrinter => _entity.ExpPalletLabelPrinter;
    public string? ExpPalletLabelReport
    {
        get => _entity.ExpPalletLabelReport;
        set => SetProperty(_entity.ExpPalletLabelReport, value, _entity, (u, n) => u.ExpPalletLabelReport = n!);
    }
    public int ExpPalletLabelNumCopies
    {
        get => _entity.ExpPalletLabelNumCopies;
        set => SetProperty(_entity.ExpPalletLabelNumCopies, value, _entity, (u, n) => u.ExpPalletLabelNumCopies = n);
    }

    public Guid? PackagingLabelPrinterTerminalId => _entity.PackagingLabelPrinterTerminalId;
    public string? PackagingLabelPrinter => _entity.PackagingLabelPrinter;
    public string? PackagingLabelReport
    {
        get => _entity.PackagingLabelReport;
        set => SetProperty(_entity.PackagingLabelReport, value, _entity, (u, n) => u.PackagingLabelReport = n!);
    }
    public int PackagingLabelNumCopies
    {
        get => _entity.PackagingLabelNumCopies;
        set => SetProperty(_entity.PackagingLabelNumCopies, value, _entity, (u, n) => u.PackagingLabelNumCopies = n);
    }

    public string? FreedotFolder
    {
        get => _entity.FreedotFolder;
        set => SetProperty(_entity.FreedotFolder, value, _entity, (u, n) => u.FreedotFolder = n!);
    }

    /// <summary>
    /// The id setters are private and are set from the navigation setters below, so assigning null
    /// to a navigation clears its id as well.
    /// </summary>
    public Guid? LocationId { get => _entity.LocationId; private set => SetProperty(_entity.LocationId, value, _entity, (u, n) => u.LocationId = n); }
    public Guid? SeriesId { get => _entity.SeriesId; private set => SetProperty(_entity.SeriesId, value, _entity, (u, n) => u.SeriesId = n); }
    public Guid? EggGraderId { get => _entity.EggGraderId; private set => SetProperty(_entity.EggGraderId, value, _entity, (u, n) => u.EggGraderId = n); }
    public Guid? ComponentLocationId { get => _entity.ComponentLocationId; private set => SetProperty(_entity.ComponentLocationId, value, _entity, (u, n) => u.ComponentLocationId = n); }
    public Guid? FinishedProductLocationId { get => _entity.FinishedProductLocationId; private set => SetProperty(_entity.FinishedProductLocationId, value, _entity, (u, n) => u.FinishedProductLocationId = n); }

    public Location? Location
    {
        get => _entity.Location;
        // The null-forgiving operator lets a null location through to the entity, and LocationId
        // becomes null with it.
        set { SetProperty(_entity.Location, value, _entity, (u, n) => u.Location = n!); LocationId = value?.Id; }
    }

    public Series? Series
    {
        get => _entity.Series;
        set { SetProperty(_entity.Series, value, _entity, (u, n) => u.Series = n!); SeriesId = value?.Id; }
    }

    public EggGrader? EggGrader
    {
        get => _entity.EggGrader;
        set { SetProperty(_entity.EggGrader, value, _entity, (u, n) => u.EggGrader = n!); EggGraderId = value?.Id; }
    }

    public Location? ComponentLocation
    {
        get => _entity.ComponentLocation;
        set { SetProperty(_entity.ComponentLocation, value, _entity, (u, n) => u.ComponentLocation = n!); ComponentLocationId = value?.Id; }
    }

    public Location? FinishedProductLocation
    {
        get => _entity.FinishedProductLocation;
        set { SetProperty(_entity.FinishedProductLocation, value, _entity, (u, n) => u.FinishedProductLocation = n!); FinishedProductLocationId = value?.Id; }
    }

    public TerminalTemplate? TerminalTemplate => _entity.TerminalTemplate;

    /// <summary>
    /// UI state: whether the terminal is connected to the server now; never stored.
    /// </summary>
    [ObservableProperty]
    public partial bool IsConnected { get; set; }

    /// <summary>
    /// Where and how to print a document of the given type: the terminal's rule for that type when
    /// it names a printer or a report, else the terminal's general document printer settings.
    /// </summary>
    public DocumentPrintOptions GetDocumentPrintOptions(Guid documentTypeId)
    {
        // Rules are read as entities, and the first rule in collection order for this document
        // type that names a printer or a report wins. For example, if two rules match the type and
        // the first has both printer and report blank, the second is used.
        var rule = TerminalDocumentTemplateRules.Select(r => r.GetEntity())
            .FirstOrDefault(r => r.DocumentTypeId == documentTypeId && (!string.IsNullOrWhiteSpace(r.Printer) || !string.IsNullOrWhiteSpace(r.Report)));
        // A matched rule supplies all four values even when one of them is blank, and the
        // terminal's general printer is not mixed in. For example, a rule with a report but no
        // printer yields options with an empty Printer, so IsValid returns false.
        if (rule != null)
        {
            return new DocumentPrintOptions(rule.PrinterTerminalId, rule.Printer, rule.Report, rule.NumCopies);
        }

        // With no usable rule, or no rules at all, the terminal's own document printer terminal,
        // printer, report and copy count are used.
        return new DocumentPrintOptions(_entity.DocumentPrinterTerminalId, _entity.DocumentPrinter, _entity.DocumentReport, _entity.DocumentNumCopies);
    }
}

/// <summary>
/// Printer terminal, printer, report and number of copies to print a document with.
/// </summary>
public record DocumentPrintOptions(Guid? PrinterTerminalId, string? Printer, string? ReportFileId, int NumCopies)
{
    /// <summary>
    /// True when every setting needed to print is present.
    /// </summary>
    public bool IsValid() =>
        PrinterTerminalId != null
        && !string.IsNullOrWhiteSpace(Printer)
        && !string.IsNullOrWhiteSpace(ReportFileId)
        && NumCopies > 0;
}
