using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bralebex.Client.Wpf.BackofficeWindows;
using Bralebex.Core.Entities;
using Bralebex.Core.Enums;
using Bralebex.Core.Interfaces;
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

    private readonly Guid? _terminalId;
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

    public List<ITradeLotCodeAlgorithm> TradeLotCodeAlgorithms { get; } = new TradeLotCodeAlgorithmRegistry().GetAll();

    public BatchConfirmationPolicy[] BatchConfirmationPolicies { get; } = Enum.GetValues<BatchConfirmationPolicy>();

    public ObservableCollection<TerminalQuickLocation> QuickLocations { get; } = [];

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
        try
        {
            TerminalTypes = await _terminalTypeService.GetAllAsync();
            AllSeries = await _seriesService.GetAllAsync();
            Locations = await _locationService.GetAllAsync();
            TerminalTemplates = await _terminalTemplateService.GetAllAsync();
            EggGraders = await _eggGraderService.GetAllAsync();
        }
        catch (Exception ex)
        {
            _messageDialogService.ShowError(ex.Message, "Erro ao carregar");
        }

        await LoadAsync(_terminalId);
        foreach (var quickLocation in (Entity.TerminalQuickLocations ?? []).OrderBy(q => q.SortOrder))
            QuickLocations.Add(quickLocation);
        // Raises what the loaded terminal's type decides.
        TerminalTypeId = Entity.TerminalTypeId;
    }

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
    /// A fixed terminal works at an egg grader and has production settings.
    /// </summary>
    public bool IsFixed => Entity.TerminalTypeId == TerminalType.FixedId;

    [RelayCommand]
    public void AddQuickLocations()
    {
        var window = new LocationMultiSelectWindow { Owner = Window };
        if (window.ShowDialog() != true || window.Result is null)
            return;

        foreach (var location in window.Result.Where(l => QuickLocations.All(q => q.LocationId != l.Id)))
            QuickLocations.Add(new TerminalQuickLocation { LocationId = location.Id, Location = location, SortOrder = QuickLocations.Count + 1 });
    }

    [RelayCommand]
    public void RemoveQuickLocation(TerminalQuickLocation? quickLocation)
    {
        if (quickLocation is not null)
            QuickLocations.Remove(quickLocation);
    }

    public event Action? RequestClose;

    protected override void Close(bool saved) => RequestClose?.Invoke();

    protected override async Task<Terminal?> FindAsync(Guid id) => await _service.FindByIdAsync(id, TerminalUtil.EditIncludes);

    protected override Task<Guid> SaveEntityAsync(Terminal entity)
    {
        entity.TerminalQuickLocations = [.. QuickLocations];
        // The references are picked by id; a loaded one would win over the pick on save.
        entity.TerminalType = null;
        entity.Location = entity.ComponentLocation = entity.FinishedProductLocation = null;
        entity.Series = null;
        entity.TerminalTemplate = null;
        entity.EggGrader = null;
        return _service.SaveAsync(entity);
    }
}
