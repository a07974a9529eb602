/*
 * Edits a terminal. Loading does not start in the constructor; EnsureInitializedAsync starts it.
 * Loading reads the lookup lists first, then the terminal, and then builds the editable quick
 * locations and one print rule for each active document type used on terminals. Each printer
 * picker maps to a pair of values on the entity: a terminal id and a printer name. Saving writes
 * both collections back, clears the loaded references, and sends the terminal to the service.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bralebex.Client.Wpf.BackofficeWindows;
using Bralebex.Core.Entities;
using Bralebex.Core.Enums;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Models;
using Bralebex.Core.Registries;
using Bralebex.Core.Util;
using Bralebex.DependencyInjection.Infrastructure;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// Creates or edits a terminal: its type, location, series, template and trade-lot algorithm,
/// its printing, its production settings (fixed terminals), its document print rules and its
/// quick locations.
/// </summary>
public partial class TerminalDetailVM : EntityDetailVM<Terminal>
{
    private readonly ITerminalService _service = ServiceLocator.GetRequiredService<ITerminalService>();
    private readonly ITerminalTypeService _terminalTypeService = ServiceLocator.GetRequiredService<ITerminalTypeService>();
    private readonly ISeriesService _seriesService = ServiceLocator.GetRequiredService<ISeriesService>();
    private readonly ILocationService _locationService = ServiceLocator.GetRequiredService<ILocationService>();
    private readonly ITerminalTemplateService _terminalTemplateService = ServiceLocator.GetRequiredService<ITerminalTemplateService>();
    private readonly IEggGraderService _eggGraderService = ServiceLocator.GetRequiredService<IEggGraderService>();
    private readonly IDocumentTypeService _documentTypeService = ServiceLocator.GetRequiredService<IDocumentTypeService>();
    private readonly ITerminalPrinterService _terminalPrinterService = ServiceLocator.GetRequiredService<ITerminalPrinterService>();

    /// <summary>
    /// The id is kept here because loading happens later, in InitializeAsync, rather than in the
    /// constructor.
    /// </summary>
    private readonly Guid? _terminalId;
    /// <summary>
    /// Caching the task means that repeated or concurrent calls share one load instead of adding
    /// the quick locations and rules twice.
    /// </summary>
    private Task? _initializeTask;

    [ObservableProperty]
    private List<TerminalType> terminalTypes = [];

    [ObservableProperty]
    private List<Series> allSeries = [];

    [ObservableProperty]
    private List<Location> locations = [];

    [ObservableProperty]
    private List<TerminalTemplate> terminalTemplates = [];

    [ObservableProperty]
    private List<EggGrader> eggGraders = [];

    /// <summary>The printers the terminals report, each with its terminal.</summary>
    [ObservableProperty]
    private List<TerminalPrinter> terminalPrinters = [];

    public List<ITradeLotCodeAlgorithm> TradeLotCodeAlgorithms { get; } = new TradeLotCodeAlgorithmRegistry().GetAll();

    public BatchConfirmationPolicy[] BatchConfirmationPolicies { get; } = Enum.GetValues<BatchConfirmationPolicy>();

    /// <summary>
    /// Edits go to this collection and are copied into the entity only when it is saved.
    /// </summary>
    public ObservableCollection<TerminalQuickLocation> QuickLocations { get; } = [];

    /// <summary>
    /// One print rule per document type a terminal works with: the stored rule, or a blank one.
    /// </summary>
    public ObservableCollection<TerminalDocumentTemplateRuleModel> DocumentTemplateRules { get; } = [];

    public TerminalDetailVM(Guid? terminalId = null)
    {
        _terminalId = terminalId;
        // A new terminal's print settings start empty, not null: the database takes no null there.
        Entity.DocumentPrinter = Entity.DocumentReport = Entity.PalletLabelPrinter = Entity.PalletLabelReport = Entity.ExpPalletLabelPrinter =
            Entity.ExpPalletLabelReport = Entity.PackagingLabelPrinter = Entity.PackagingLabelReport = Entity.FreedotFolder = string.Empty;
    }

    /// <summary>
    /// Loads the lists and then the terminal, once; the window awaits it before arranging its tabs.
    /// </summary>
    public Task EnsureInitializedAsync() => _initializeTask ??= InitializeAsync();

    private async Task InitializeAsync()
    {
        // This is declared outside the try block, so if loading fails it stays empty and no print
        // rules are built.
        List<DocumentType> documentTypes = [];
        try
        {
            TerminalTypes = await _terminalTypeService.GetAllAsync();
            AllSeries = await _seriesService.GetAllAsync();
            Locations = await _locationService.GetAllAsync();
            TerminalTemplates = await _terminalTemplateService.GetAllAsync();
            EggGraders = await _eggGraderService.GetAllAsync();
            // Only active document types that are available on a mobile terminal or on a fixed
            // terminal get a rule.
            documentTypes = (await _documentTypeService.GetAllAsync(null, new DocumentTypeFilter { IsActive = true }))
                .Where(t => t.IsAvailableInMobileTerminal || t.IsAvailableInFixedTerminal).ToList();
            // Each printer comes with its terminal, so the pickers can show which terminal it
            // belongs to.
            TerminalPrinters = await _terminalPrinterService.GetAllAsync([nameof(TerminalPrinter.Terminal)]);
        }
        catch (Exception ex)
        {
            // After an error, loading carries on and the terminal is still read, using whichever
            // lists were loaded before the failure.
            _messageDialogService.ShowError(ex.Message, "Erro ao carregar");
        }

        // The terminal is loaded after the printers, so FindPrinter can match the stored printer
        // settings.
        await LoadAsync(_terminalId);
        foreach (var quickLocation in (Entity.TerminalQuickLocations ?? []).OrderBy(q => q.SortOrder))
            QuickLocations.Add(quickLocation);
        foreach (var documentType in documentTypes)
        {
            // Each document type gets exactly one rule: the first stored rule for that type, or a
            // blank one when there is none.
            var rule = new TerminalDocumentTemplateRuleModel((Entity.TerminalDocumentTemplateRules ?? []).FirstOrDefault(r => r.DocumentTypeId == documentType.Id)
                ?? new TerminalDocumentTemplateRule()) { DocumentType = documentType };
            // The picker is filled only when the rule's stored terminal and name match a reported
            // printer.
            if (FindPrinter(rule.PrinterTerminalId, rule.Printer) is { } printer)
                rule.TerminalPrinter = printer;
            DocumentTemplateRules.Add(rule);
        }
        // Both the printers and the terminal are loaded at this point, so the views re-read the
        // four pickers.
        foreach (var name in new[] { nameof(DocumentTerminalPrinter), nameof(PalletLabelTerminalPrinter), nameof(ExpPalletLabelTerminalPrinter), nameof(PackagingLabelTerminalPrinter) })
            OnPropertyChanged(name);
        // Raises what the loaded terminal's type decides.
        TerminalTypeId = Entity.TerminalTypeId;
    }

    /// <summary>
    /// The setter raises IsFixed as well, so the production settings show or hide as soon as the
    /// type changes.
    /// </summary>
    public Guid? TerminalTypeId
    {
        get => Entity.TerminalTypeId;
        set
        {
            Entity.TerminalTypeId = value;
            OnPropertyChanged();
            OnPropertyChanged(nameof(IsFixed));
        }
    }

    /// <summary>
    /// Each printing of the terminal goes to a printer the terminals report: the pick sets the
    /// printer's terminal and its name.
    /// </summary>
    public TerminalPrinter? DocumentTerminalPrinter
    {
        get => FindPrinter(Entity.DocumentPrinterTerminalId, Entity.DocumentPrinter);
        // Clearing the pick sets a null terminal id and an empty name, so the name column never
        // holds null.
        set => (Entity.DocumentPrinterTerminalId, Entity.DocumentPrinter) = (value?.TerminalId, value?.Name ?? string.Empty);
    }

    public TerminalPrinter? PalletLabelTerminalPrinter
    {
        get => FindPrinter(Entity.PalletLabelPrinterTerminalId, Entity.PalletLabelPrinter);
        set => (Entity.PalletLabelPrinterTerminalId, Entity.PalletLabelPrinter) = (value?.TerminalId, value?.Name ?? string.Empty);
    }

    public TerminalPrinter? ExpPalletLabelTerminalPrinter
    {
        get => FindPrinter(Entity.ExpPalletLabelPrinterTerminalId, Entity.ExpPalletLabelPrinter);
        set => (Entity.ExpPalletLabelPrinterTerminalId, Entity.ExpPalletLabelPrinter) = (value?.TerminalId, value?.Name ?? string.Empty);
    }

    public TerminalPrinter? PackagingLabelTerminalPrinter
    {
        get => FindPrinter(Entity.PackagingLabelPrinterTerminalId, Entity.PackagingLabelPrinter);
        set => (Entity.PackagingLabelPrinterTerminalId, Entity.PackagingLabelPrinter) = (value?.TerminalId, value?.Name ?? string.Empty);
    }

    /// <summary>
    /// A match needs both the terminal id and the exact name. For example, if a stored printer is
    /// no longer reported, the picker shows blank while the entity keeps its old values.
    /// </summary>
    private TerminalPrinter? FindPrinter(Guid? terminalId, string? name) =>
        terminalId is null ? null : TerminalPrinters.FirstOrDefault(p => p.TerminalId == terminalId && p.Name == name);

    /// <summary>
    /// A fixed terminal works at an egg grader and has production settings.
    /// </summary>
    public bool IsFixed => Entity.TerminalTypeId == TerminalType.FixedId;

    [RelayCommand]
    public void AddQuickLocations()
    {
        var window = new LocationMultiSelectWindow { Owner = Window };
        // A cancelled dialog, or one with no result, adds nothing.
        if (window.ShowDialog() != true || window.Result is null)
            return;

        // Locations already in the list are skipped. The sort order is Count + 1, read before each
        // add, so with 2 entries the new ones get 3, 4 and so on.
        foreach (var location in window.Result.Where(l => QuickLocations.All(q => q.LocationId != l.Id)))
            QuickLocations.Add(new TerminalQuickLocation { LocationId = location.Id, Location = location, SortOrder = QuickLocations.Count + 1 });
    }

    [RelayCommand]
    public void RemoveQuickLocation(TerminalQuickLocation? quickLocation)
    {
        // A null argument is ignored.
        if (quickLocation is not null)
            QuickLocations.Remove(quickLocation);
    }

    public event Action? RequestClose;

    protected override void Close(bool saved) => RequestClose?.Invoke();

    /// <summary>
    /// The edit includes bring the quick locations and document rules that InitializeAsync copies
    /// into its collections.
    /// </summary>
    protected override async Task<Terminal?> FindAsync(Guid id) => await _service.FindByIdAsync(id, TerminalUtil.EditIncludes);

    protected override Task<Guid> SaveEntityAsync(Terminal entity)
    {
        entity.TerminalQuickLocations = [.. QuickLocations];
        // Every document type's rule is sent, blank rules included.
        entity.TerminalDocumentTemplateRules = [.. DocumentTemplateRules.Select(r => r.GetEntity())];
        // The references are picked by id; a loaded one would win over the pick on save.
        entity.TerminalType = null;
        entity.Location = entity.ComponentLocation = entity.FinishedProductLocation = null;
        entity.Series = null;
        entity.TerminalTemplate = null;
        entity.EggGrader = null;
        return _service.SaveAsync(entity);
    }
}
