/*
 * Drives a WPF backoffice window for creating or editing an egg grader record. The constructor
 * resolves services, builds a packing-centre view grouped by parent, and starts InitializeAsync
 * without awaiting it. InitializeAsync loads grader types and packing centres, then either assigns
 * an empty model or loads the stored entity. Every model assignment runs OnEggGraderModelChanged,
 * which rewires the change handler and rebuilds the production-system rows, product rows and
 * track-group lane grid. Save waits for the product rows, validates locally and then against the
 * database by code, attaches only products that have a grader product, saves, and reloads from the
 * returned id.
 */
using System.Text;
using System.Windows;
using CloneExtensions;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Exceptions;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Models;
using Bralebex.Core.Util;
using Bralebex.Core.Validators;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.UI.Enums;
using Bralebex.UI.Interfaces;
using Bralebex.UI.Wpf.Components;
using Microsoft.Extensions.Logging;
using Microsoft.Win32;
using System.Collections.ObjectModel;
using System.Windows.Data;

namespace Bralebex.Client.Wpf.BackofficeWindows;

/// <summary>
/// Interaction logic for EggGraderDetailWindow.xaml
/// </summary>
[ObservableObject]
public partial class EggGraderDetailWindow : BackofficeWindow
{
    private readonly IEggGraderService _eggGraderService;
    private readonly IEggGraderTypeService _eggGraderTypeService;
    private readonly IEggGraderProductionSystemMappingService _eggGraderProductionSystemMappingService;
    private readonly ILocationService _locationService;
    private readonly ILogger<EggGraderDetailWindow> _logger;
    private readonly IMessageDialogService _messageDialogService;
    private readonly IProductService _productService;
    private readonly IProductTypeService _productTypeService;
    private readonly EggGraderValidator _eggGraderValidator = new();
    private readonly IEggProductionSystemService _eggProductionSystemService;
    private readonly IUIThreadHelper _uiThreadHelper;
    /// <summary>
    /// Holds the latest product-mapping load started by OnEggGraderModelChanged, so Save can await
    /// it before copying rows into the entity. It starts completed, so a Save before any load does
    /// not wait.
    /// </summary>
    private Task _productMappingsLoadTask = Task.CompletedTask;

    [ObservableProperty]
    private ObservableCollection<EggGraderType> _eggGraderTypes = new();

    [ObservableProperty]
    private ObservableCollection<Location> _packingCenters = new();

    /// <summary>
    /// Wraps PackingCenters, grouped by each location's Parent (see constructor), so the picker
    /// shows packing centres under their parent location.
    /// </summary>
    [ObservableProperty]
    private ListCollectionView _packingCenterView;

    [ObservableProperty]
    private EggGraderModel _eggGraderModel = new();

    [ObservableProperty]
    private ObservableCollection<EggGraderProductionSystemMappingModel> _eggGraderProductionSystemMappings = new();

    [ObservableProperty]
    private ObservableCollection<EggGraderProductMappingModel> _eggGraderProductMappings = new();

    /// <summary>
    /// A selection change re-evaluates RemoveHenHouseCommand, so removal is only enabled while a
    /// laying house is selected.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(RemoveHenHouseCommand))]
    private EggGraderLayingHouseModel? _selectedLayingHouse;

    /// <summary>
    /// Both equipment commands depend on this selection, so each change re-queries their
    /// CanExecute.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(EditEquipmentCommand))]
    [NotifyCanExecuteChangedFor(nameof(RemoveEquipmentCommand))]
    private EggGraderEquipmentModel? _selectedEggGraderEquipment;

    /// <summary>
    /// True only when the selected type's Code equals "moba". Change notification is raised on
    /// model replacement and on EggGraderType changes, because this computed property has no setter
    /// of its own.
    /// </summary>
    public bool IsMachineNumberVisible => EggGraderModel.EggGraderType?.Code == "moba";

    /// <summary>
    /// One row per track group, built by RefreshTrackGroupLaneMappings. The lane selections made
    /// here are read back into ZoneLaneMappingsTemp by Save.
    /// </summary>
    public ObservableCollection<TrackGroupLaneMappingViewModel> TrackGroupLaneMappings { get; } = [];

    public EggGraderDetailWindow(Guid? eggGraderId = null)
    {
        InitializeComponent();
        // Bindings in the XAML resolve against this window's own properties and commands.
        DataContext = this;

        // Services
        _eggGraderService = ServiceLocator.GetRequiredService<IEggGraderService>();
        _eggGraderTypeService = ServiceLocator.GetRequiredService<IEggGraderTypeService>();
        _eggGraderProductionSystemMappingService = ServiceLocator.GetRequiredService<IEggGraderProductionSystemMappingService>();
        _locationService = ServiceLocator.GetRequiredService<ILocationService>();
        _logger = ServiceLocator.GetRequiredService<ILogger<EggGraderDetailWindow>>();
        _eggProductionSystemService = ServiceLocator.GetRequiredService<IEggProductionSystemService>();
        _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
        _productService = ServiceLocator.GetRequiredService<IProductService>();
        _productTypeService = ServiceLocator.GetRequiredService<IProductTypeService>();
        _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();

        // Grouping packing centers
        PackingCenterView = new ListCollectionView(PackingCenters);
        // Grouping needs Parent to be loaded, which is why the packing-centre query includes it.
        PackingCenterView.GroupDescriptions.Add(new PropertyGroupDescription("Parent"));

        // Runs without being awaited, so the window opens before data arrives. Failures are caught
        // and reported inside InitializeAsync.
        _ = InitializeAsync(eggGraderId);
    }

    private async Task InitializeAsync(Guid? eggGraderId)
    {
        try
        {
            // The lists must be filled first, because LoadEggGraderAsync looks up the type and
            // packing centre in them by id.
            await RefreshDataAsync();

            if (!eggGraderId.HasValue)
            {
                PrepareNewEggGrader();
                return;
            }

            // A load failure, including the not-found exception, lands in the catch below.
            await LoadEggGraderAsync(eggGraderId.Value);
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Erro ao carregar classificadora");
            _messageDialogService.Show(
                $"Erro ao carregar classificadora: {e.Message}",
                "Erro",
                MessageDialogButton.OK,
                MessageDialogIcon.Error);

            // Setting DialogResult to false closes a window opened with ShowDialog and reports
            // cancellation to the caller.
            DialogResult = false;
        }
    }

    /// <summary>
    /// Assigning a fresh model with no Id triggers OnEggGraderModelChanged. That yields empty
    /// production-system string ids, unmapped product rows and a lane grid from the model's
    /// defaults.
    /// </summary>
    public void PrepareNewEggGrader()
    {
        var eggGrader = new EggGrader();
        var eggGraderModel = new EggGraderModel();

        EggGraderModel = eggGraderModel;
    }

    protected async Task LoadEggGraderAsync(Guid eggGraderId)
    {
        // Loads with EggGraderUtil.EditIncludes. A missing record becomes an exception for the
        // caller's catch to report.
        EggGrader eggGrader = await _eggGraderService
            .FindByIdAsync(eggGraderId, EggGraderUtil.EditIncludes) ?? throw new Exception("Classificadora não encontrada");

        var eggGraderModel = new EggGraderModel(eggGrader);

        if (eggGraderModel.EggGraderTypeId != null)
        {
            // Swaps in the instance held in EggGraderTypes for the one loaded with the entity. The
            // result is null when the id is not in the list.
            eggGraderModel.EggGraderType = EggGraderTypes.FirstOrDefault(a => a.Id == eggGraderModel.EggGraderTypeId);
        }

        if (eggGraderModel.PackingCenterLocationId != null)
        {
            // Same swap for the packing centre, taken from the PackingCenters list.
            eggGraderModel.PackingCenterLocation = PackingCenters.FirstOrDefault(a => a.Id == eggGraderModel.PackingCenterLocationId);
        }

        EggGraderModel = eggGraderModel;
    }

    /// <summary>
    /// Runs after every assignment of EggGraderModel, including reloads after Save.
    /// </summary>
    partial void OnEggGraderModelChanged(EggGraderModel? oldValue, EggGraderModel newValue)
    {
        if (oldValue != null)
        {
            // Detaching the old model stops a replaced model from still triggering lane-grid
            // rebuilds or visibility updates here.
            oldValue.PropertyChanged -= EggGraderModel_PropertyChanged;
        }

        newValue.PropertyChanged += EggGraderModel_PropertyChanged;

        OnPropertyChanged(nameof(IsMachineNumberVisible));
        // Not awaited, because Save does not read these rows.
        _ = RefreshEggGraderProductionSystemMappingsAsync();
        // Kept so Save can wait for it, since Save copies these rows into the entity.
        _productMappingsLoadTask = RefreshEggGraderProductMappingsAsync();
        // Rebuilds the grid from the selections stored on the new model, so a loaded grader shows
        // its saved lanes.
        RefreshTrackGroupLaneMappings(EggGraderModel.ZoneLaneMappingsTemp);
    }

    /// <summary>
    /// Reacts to edits on the current model. A change in track or lane count rebuilds the grid
    /// while keeping the current selections, keyed by track-group number.
    /// </summary>
    private void EggGraderModel_PropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        switch (e.PropertyName)
        {
            case nameof(EggGraderModel.NumTracks):
            case nameof(EggGraderModel.NumEggGraderLanes):
                {
                    // Selections are captured before the rebuild clears the rows. Groups that no
                    // longer exist in the new layout are never looked up, so their selections are
                    // dropped.
                    RefreshTrackGroupLaneMappings(GetSelectedTrackGroupLaneMappings());
                    break;
                }
            case nameof(EggGraderModel.EggGraderType):
                {
                    OnPropertyChanged(nameof(IsMachineNumberVisible));
                    break;
                }
            default:
                break;
        }
    }

    public async Task RefreshDataAsync()
    {
        // Both lists load concurrently, and the await completes only when both are done.
        await Task.WhenAll(
            RefreshEggGraderTypesAsync(),
            RefreshPackingCentresAsync()
        );
    }

    protected async Task RefreshEggGraderTypesAsync()
    {
        // The bound collection is cleared and refilled through the UI-thread helper rather than
        // directly from whatever thread resumes the await.
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            List<EggGraderType> eggGraderTypes = await _eggGraderTypeService.GetAllAsync();
            EggGraderTypes.Clear();
            foreach (var eggGraderType in eggGraderTypes)
            {
                EggGraderTypes.Add(eggGraderType);
            }
        });
    }

    protected async Task RefreshPackingCentresAsync()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            // Restricts the query to packing-centre locations and includes Parent for the grouping
            // in PackingCenterView.
            var filter = new LocationFilter
            {
                TypeIds = [LocationType.PackingCentreId]
            };
            List<Location> packingCentres = await _locationService.GetAllAsync(
                                            filter: filter,
                                            includes: [nameof(Location.Parent)]);
            PackingCenters.Clear();
            foreach (var packingCentre in packingCentres)
            {
                PackingCenters.Add(packingCentre);
            }
        });
    }

    /// <summary>
    /// Maps each track-group number to the Items of its selected lanes and omits groups with no
    /// selection. Example: group 1 with lanes 2 and 5 selected and group 2 with none gives {1: [2,
    /// 5]}.
    /// </summary>
    protected Dictionary<int, List<int>> GetSelectedTrackGroupLaneMappings()
    {
        return TrackGroupLaneMappings
            .Where(m => m.Lanes.Any(l => l.IsSelected))
            .ToDictionary(
                m => m.TrackGroup.TrackGroupNum,
                m => m.Lanes.Where(lane => lane.IsSelected)
                .Select(lane => lane.Item).ToList());
    }

    /// <summary>
    /// Pairs tracks two per group, numbering groups from 1, and gives an odd last track a group of
    /// its own. Example: NumTracks 5 gives group 1 [1,2], group 2 [3,4] and group 3 [5]. NumTracks
    /// 0 or less gives no rows.
    /// </summary>
    protected void RefreshTrackGroupLaneMappings(Dictionary<int, List<int>> selectedTrackGroupLaneMappings)
    {
        TrackGroupLaneMappings.Clear();
        int trackGroupNum = 1;
        for (int i = 1; i <= EggGraderModel.NumTracks; i += 2)
        {
            var left = i;
            var right = i + 1;

            TrackGroupViewModel trackGroup;
            if (right <= EggGraderModel.NumTracks)
            {
                trackGroup = new TrackGroupViewModel(trackGroupNum, [left, right]);
            }
            else
            {
                trackGroup = new TrackGroupViewModel(trackGroupNum, [left]);
            }
            // A group missing from the dictionary starts with no lanes selected.
            var selectedLanes = selectedTrackGroupLaneMappings.ContainsKey(trackGroupNum) ?
                                selectedTrackGroupLaneMappings[trackGroupNum] : [];
            // Each row is given NumEggGraderLanes as its lane count, plus the lanes to preselect.
            TrackGroupLaneMappings.Add(new TrackGroupLaneMappingViewModel(trackGroup, EggGraderModel.NumEggGraderLanes, selectedLanes));

            trackGroupNum++;
        }
    }

    /// <summary>
    /// Builds one row per production system, prefilled with the grader's stored string id or an
    /// empty string.
    /// </summary>
    protected async Task RefreshEggGraderProductionSystemMappingsAsync()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            // Clearing happens before the awaits, so the grid is empty while data loads.
            EggGraderProductionSystemMappings.Clear();
            List<EggProductionSystem> eggProductionSystems = await _eggProductionSystemService.GetAllAsync();
            List<EggGraderProductionSystemMapping> currentEggGraderProductionSystemMappings = [];
            // A grader without an Id has no stored mappings, so every row gets an empty string id.
            if (EggGraderModel.Id.HasValue)
            {
                currentEggGraderProductionSystemMappings = await _eggGraderProductionSystemMappingService.GetByEggGraderIdAsync(EggGraderModel.Id.Value);
            }
            var eggGraderProductionSystemMappings = eggProductionSystems.Select(eps => new EggGraderProductionSystemMappingModel
            {
                EggProductionSystemId = eps.Id!.Value,
                EggProductionSystemName = eps.Name,
                EggGraderStringId = currentEggGraderProductionSystemMappings.FirstOrDefault(egpsm => egpsm.EggProductionSystemId == eps.Id)?.EggGraderStringId ?? string.Empty
            }).ToList();

            foreach (var m in eggGraderProductionSystemMappings)
            {
                EggGraderProductionSystemMappings.Add(m);
            }
        });
    }

    /// <summary>
    /// Builds one row per product of the "packagedegg" product type. If no such type exists, First
    /// throws, and that failure reaches Save through the stored task.
    /// </summary>
    protected async Task RefreshEggGraderProductMappingsAsync()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            EggGraderProductMappings.Clear();

            var productType = (await _productTypeService.GetAllAsync())
                .First(pt => pt.Code == "packagedegg");

            var filter = new ProductFilter
            {
                ProductTypeIds = [productType.Id!.Value],
            };
            var products = await _productService.GetAllAsync(filter: filter);
            // Reuses the model's existing mapping instance for a product when there is one, so
            // edits here change the model's own objects. Otherwise a row with no grader product is
            // created.
            var eggGraderProductMappings = products.Select(p => EggGraderModel.EggGraderProductMappings?.FirstOrDefault(egpm => egpm.ProductId == p.Id) ?? new EggGraderProductMappingModel
            {
                Product = p,
                EggGraderProduct = null
            }).ToList();

            foreach (var m in eggGraderProductMappings)
            {
                EggGraderProductMappings.Add(m);
            }
        });
    }

    /// <summary>
    /// The command parameter is the grid row. Cancelling the search, or getting no result, leaves
    /// the row unchanged.
    /// </summary>
    [RelayCommand]
    private static void EggGraderProductSearch(EggGraderProductMappingModel? eggGraderProductMappingModel)
    {
        if (eggGraderProductMappingModel == null)
        {
            return;
        }

        var window = new EggGraderProductSearchWindow(null);
        var dialogResult = window.ShowDialog();

        if (dialogResult != true || window.Result == null)
        {
            return;
        }

        eggGraderProductMappingModel.EggGraderProduct = window.Result;
    }

    /// <summary>
    /// A row with a null EggGraderProduct is left out by Save, so clearing removes the mapping on
    /// the next save.
    /// </summary>
    [RelayCommand]
    private static void EggGraderProductClear(EggGraderProductMappingModel? eggGraderProductMappingModel)
    {
        if (eggGraderProductMappingModel == null)
        {
            return;
        }

        eggGraderProductMappingModel.EggGraderProduct = null;
    }

    /// <summary>
    /// Passes NumTracks so the equipment dialog is opened with the grader's current track count.
    /// Returns null when the dialog is cancelled or produces nothing.
    /// </summary>
    private EggGraderEquipment? ShowEggGraderEquipmentDetailDialog(EggGraderEquipment? eggGraderEquipment = null)
    {
        var dialog = new EggGraderEquipmentDetailDialog(EggGraderModel.NumTracks, eggGraderEquipment);
        var dialogResult = dialog.ShowDialog();

        if (dialogResult != true || dialog.Result == null)
        {
            return null;
        }

        return dialog.Result;
    }

    [RelayCommand]
    private void AddEquipment()
    {
        var eggGraderEquipment = ShowEggGraderEquipmentDetailDialog();
        if (eggGraderEquipment == null)
        {
            return;
        }

        // The new equipment is wrapped in a model and appended to the grader's collection. It only
        // reaches the database when Save runs.
        EggGraderModel.EggGraderEquipments.Add(new EggGraderEquipmentModel(eggGraderEquipment));
    }

    [RelayCommand(CanExecute = nameof(CanEditEquipment))]
    private void EditEquipment()
    {
        if (SelectedEggGraderEquipment == null)
        {
            return;
        }

        // The dialog edits a clone, so cancelling leaves the selected equipment untouched.
        var eggGraderEquipment = SelectedEggGraderEquipment.GetEntity().GetClone();

        var updatedEggGraderEquipment = ShowEggGraderEquipmentDetailDialog(eggGraderEquipment);

        if (updatedEggGraderEquipment == null)
        {
            return;
        }

        // Replaces the item by index with a new model. If the selected item is no longer in the
        // collection, nothing changes.
        int selectedIndex = EggGraderModel.EggGraderEquipments.IndexOf(SelectedEggGraderEquipment);
        if (selectedIndex != -1)
        {
            EggGraderModel.EggGraderEquipments[selectedIndex] = new EggGraderEquipmentModel(updatedEggGraderEquipment);
        }
    }

    private bool CanEditEquipment()
    {
        return SelectedEggGraderEquipment != null;
    }

    /// <summary>
    /// Double-clicking calls EditEquipment directly and bypasses CanExecute, which is why
    /// EditEquipment checks for a null selection itself.
    /// </summary>
    [RelayCommand]
    protected void EquipmentGridDoubleClick()
    {
        EditEquipment();
    }

    [RelayCommand(CanExecute = nameof(CanRemoveEquipment))]
    private void RemoveEquipment()
    {
        if (SelectedEggGraderEquipment == null)
        {
            return;
        }

        EggGraderModel.EggGraderEquipments.Remove(SelectedEggGraderEquipment);
    }

    private bool CanRemoveEquipment()
    {
        return SelectedEggGraderEquipment != null;
    }

    [RelayCommand]
    private void AddHenHouses()
    {
        // Houses already linked are excluded from the picker. This assumes every linked house has
        // a LocationId.
        var excludedIds = EggGraderModel.LayingHouses.Select(lh => lh.LocationId!.Value).ToList();
        var filter = new LocationFilter
        {
            TypeIds = [LocationType.EggProductionSiteId],
            ExcludedIds = excludedIds,
        };
        var window = new LocationMultiSelectWindow(filter);
        var dialog = window.ShowDialog();

        if (dialog != true || window.Result == null || window.Result.Count == 0)
        {
            return;
        }

        // The duplicate check also covers a location that appears twice in the dialog result.
        foreach (var location in window.Result)
        {
            // already exist skip
            if (EggGraderModel.LayingHouses.Any(lh => lh.LocationId == location.Id))
            {
                continue;
            }

            var eggGraderLayingHouse = new EggGraderLayingHouse
            {
                LocationId = location.Id,
                Location = location
            };
            EggGraderModel.LayingHouses.Add(new EggGraderLayingHouseModel(eggGraderLayingHouse));
        }
    }

    [RelayCommand(CanExecute = nameof(CanRemoveHenHouse))]
    private void RemoveHenHouse()
    {
        if (SelectedLayingHouse == null)
        {
            return;
        }

        EggGraderModel.LayingHouses.Remove(SelectedLayingHouse);
    }

    private bool CanRemoveHenHouse()
    {
        return SelectedLayingHouse != null;
    }

    /// <summary>
    /// Shows the validator's Reason text as an error and returns false, so Save stops before any
    /// database call.
    /// </summary>
    private bool Validate(EggGrader eggGrader)
    {
        var result = _eggGraderValidator.Validate(eggGrader);

        if (result.IsValid == false)
        {
            _messageDialogService.ShowError(result.Reason, "Erro Validação");
            return false;
        }

        return true;
    }

    /// <summary>
    /// Codes must be unique. A match with the same Id is the record itself, while for a new record
    /// (Id null) any match is a conflict.
    /// </summary>
    protected async Task<bool> ValidateDatabase(EggGrader eggGrader)
    {
        var found = await _eggGraderService.FindByCodeAsync(eggGrader.Code);
        if (found != null && found.Id != eggGrader.Id)
        {
            _messageDialogService.Show("Código já existe", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Error);
            return false;
        }

        return true;
    }

    [RelayCommand]
    private async Task Save()
    {
        try
        {
            // The product rows must be fully loaded before they are copied. On failure the load is
            // restarted and the save is abandoned, so the user can try again.
            await _productMappingsLoadTask;
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Erro ao carregar produtos");
            _messageDialogService.ShowError("Erro ao carregar produtos: " + e.Message, "Erro");
            _productMappingsLoadTask = RefreshEggGraderProductMappingsAsync();
            return;
        }
        // Lane selections are written to the model before the entity is built from it.
        EggGraderModel.ZoneLaneMappingsTemp = GetSelectedTrackGroupLaneMappings();

        var eggGrader = EggGraderModel.GetEntity();

        if (!Validate(eggGrader))
        {
            return;
        }

        try
        {
            if (!await ValidateDatabase(eggGrader))
            {
                return;
            }
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Erro ao validar classificadora");
            _messageDialogService.ShowError("Erro: " + e.Message, "Erro");
            return;
        }

        // The entity's product mappings are rebuilt only from rows that have a grader product
        // chosen.
        eggGrader.EggGraderProductMappings = [];
        foreach (var egpm in EggGraderProductMappings.Where(egpm => egpm.EggGraderProduct != null))
        {
            eggGrader.EggGraderProductMappings.Add(egpm.GetEntity());
        }

        // A null Id means the save creates a new record.
        var successMessage = eggGrader.Id == null ? "Registo Criado!" : "Registo Atualizado!";
        try
        {
            var id = await _eggGraderService.SaveAsync(eggGrader);
            // Reloading by the returned id assigns a new model, so the window shows the stored
            // state, and the next save updates this record instead of creating another.
            await LoadEggGraderAsync(id);

            _messageDialogService.Show(successMessage, "Successo", MessageDialogButton.OK, MessageDialogIcon.Success);
        }
        catch (Exception e)
        {
            // Walks the inner-exception chain and writes one message per line, so nested failures
            // are also shown.
            StringBuilder stringBuilder = new StringBuilder();
            while (e != null)
            {
                stringBuilder.AppendLine(e.Message);
                e = e.InnerException;
            }
            _messageDialogService.ShowError("Erro: " + stringBuilder, "Erro");
        }
    }

    [RelayCommand]
    private void Cancel()
    {
        // Closes the window with a false result without saving.
        DialogResult = false;
    }

    #region Export / Import
    [RelayCommand]
    private void BrowseExport()
    {
        // The current export path is passed in so the folder dialog can open there.
        var selectedPath = Browse(EggGraderModel.ExportPath);

        if (selectedPath == null)
        {
            return;
        }

        EggGraderModel.ExportPath = selectedPath;
    }

    [RelayCommand]
    private void BrowseImport()
    {
        var selectedPath = Browse(EggGraderModel.ImportPath);

        if (selectedPath == null)
        {
            return;
        }

        EggGraderModel.ImportPath = selectedPath;
    }

    /// <summary>
    /// Opens the folder picker at the given path when it names an existing directory, otherwise at
    /// the MyComputer special folder. Returns the chosen folder, or null if the dialog is
    /// cancelled.
    /// </summary>
    private static string? Browse(string? path)
    {
        string initialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyComputer);
        if (!string.IsNullOrWhiteSpace(path) && System.IO.Directory.Exists(path))
        {
            initialDirectory = path;
        }

        OpenFolderDialog dialog = new OpenFolderDialog
        {
            Title = "Selecione a pasta",
            InitialDirectory = initialDirectory,
        };

        if (dialog.ShowDialog() == true)
        {
            return dialog.FolderName;
        }

        return null;
    }
    #endregion
}
