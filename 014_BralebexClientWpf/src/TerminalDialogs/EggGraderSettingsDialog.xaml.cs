/*
 * Loads one egg grader by id into an editable model and lets the user change it, then validates
 * and saves it. The editable parts are its type and location choices, track-group lane selections,
 * production-system string ids, product mappings, laying houses and import/export folders. The
 * constructor makes the dialog its own DataContext and starts InitializeAsync without awaiting it;
 * that fills the lookup lists, loads the grader into EggGraderModel and rebuilds the mapping
 * collections from the model. Save copies the lane grid back into the model, builds the entity,
 * checks it locally and then against stored codes, attaches the chosen product mappings, saves and
 * reloads by the returned id. The collection refreshes run their work through IUIThreadHelper.
 */
using CommunityToolkit.Mvvm.Input;
using Bralebex.Client.Wpf.BackofficeWindows;
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Models;
using Bralebex.Core.Util;
using Bralebex.Core.Validators;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.UI.Enums;
using Bralebex.UI.Interfaces;
using Bralebex.UI.Wpf.Components;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;

namespace Bralebex.Client.Wpf.TerminalDialogs;

[ObservableObject]
public partial class EggGraderSettingsDialog : TerminalDialog
{
    private readonly IEggGraderService _eggGraderService;
    private readonly IEggGraderTypeService _eggGraderTypeService;
    private readonly IEggGraderProductionSystemMappingService _eggGraderProductionSystemMappingService;
    private readonly IEggProductionSystemService _eggProductionSystemService;
    private readonly ILocationService _locationService;
    private readonly IMessageDialogService _messageDialogService;
    private readonly IProductService _productService;
    private readonly IProductTypeService _productTypeService;
    private readonly IUIThreadHelper _uiThreadHelper;

    /// <summary>
    /// A single validator instance is reused on every Save; when it rejects the entity, Validate
    /// shows its Reason text and the save stops.
    /// </summary>
    private readonly EggGraderValidator _eggGraderValidator = new();

    [ObservableProperty]
    public partial ObservableCollection<EggGraderType> EggGraderTypes { get; set; } = [];

    [ObservableProperty]
    public partial ObservableCollection<Location> Locations { get; set; } = [];

    /// <summary>
    /// Unlike the other collections this one is get-only, so RefreshTrackGroupLaneMappings clears
    /// and refills the same instance that the view is bound to.
    /// </summary>
    public ObservableCollection<TrackGroupLaneMappingViewModel> TrackGroupLaneMappings { get; } = [];

    [ObservableProperty]
    public partial EggGraderModel EggGraderModel { get; set; } = new();

    [ObservableProperty]
    public partial ObservableCollection<EggGraderProductionSystemMappingModel> EggGraderProductionSystemMappings { get; set; } = [];

    [ObservableProperty]
    public partial ObservableCollection<EggGraderProductMappingModel> EggGraderProductMappings { get; set; } = [];

    /// <summary>
    /// Changing the selection re-queries CanRemoveHenHouse, so the remove command is enabled only
    /// while a laying house is selected.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(RemoveHenHouseCommand))]
    public partial EggGraderLayingHouseModel? SelectedLayingHouse { get; set; } = null;

    public EggGraderSettingsDialog(Guid eggGraderId)
    {
        // DataContext is the dialog itself, so the XAML bindings resolve against this class's
        // observable properties and generated commands.
        InitializeComponent();
        DataContext = this;

        _eggGraderService = ServiceLocator.GetRequiredService<IEggGraderService>();
        _eggGraderTypeService = ServiceLocator.GetRequiredService<IEggGraderTypeService>();
        _eggGraderProductionSystemMappingService = ServiceLocator.GetRequiredService<IEggGraderProductionSystemMappingService>();
        _locationService = ServiceLocator.GetRequiredService<ILocationService>();
        _eggProductionSystemService = ServiceLocator.GetRequiredService<IEggProductionSystemService>();
        _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
        _productService = ServiceLocator.GetRequiredService<IProductService>();
        _productTypeService = ServiceLocator.GetRequiredService<IProductTypeService>();
        _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();

        // Not awaited, so the constructor returns before any data is loaded. An exception thrown
        // inside InitializeAsync does not reach whoever created the dialog, so it is shown there.
        InitializeAsync(eggGraderId);
    }

    private async Task InitializeAsync(Guid eggGraderId)
    {
        try
        {
            // The type and location lists are filled first so that the grader's own values have
            // choices to bind to.
            await RefreshDataAsync();

            // This lookup has no EditIncludes and only checks that the grader exists;
            // LoadEggGraderAsync fetches it again with the includes.
            EggGrader? eggGrader = await _eggGraderService.FindByIdAsync(eggGraderId);
            if (eggGrader is null)
            {
                throw new Exception("Classificadora não encontrada");
            }

            await LoadEggGraderAsync(eggGraderId);
        }
        catch (Exception e)
        {
            // Every failure while loading ends here, including the not-found case, and is shown as
            // an error; the dialog stays open with whatever was loaded before the failure.
            _messageDialogService.ShowError("Erro: " + e.Message, "Erro");
        }
    }

    public async Task RefreshDataAsync()
    {
        // The two refreshes run concurrently; each one clears and fills only its own collection.
        await Task.WhenAll(
            RefreshEggGraderTypesAsync(),
            RefreshLocationsAsync());
    }

    protected async Task RefreshEggGraderTypesAsync()
    {
        // Both the service call and the collection edits run inside the delegate handed to
        // RunOnUIThreadAsync, so the ObservableCollection change notifications are raised there.
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            List<EggGraderType> eggGraderTypes = await _eggGraderTypeService.GetAllAsync();
            EggGraderTypes.Clear();
            foreach (EggGraderType eggGraderType in eggGraderTypes)
            {
                EggGraderTypes.Add(eggGraderType);
            }
        });
    }

    protected async Task RefreshLocationsAsync()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            // Only root locations are offered, through IsRoot = true in the filter.
            List<Location> locations = await _locationService.GetAllAsync(null, new LocationFilter { IsRoot = true }, null);
            Locations.Clear();
            foreach (Location location in locations)
            {
                Locations.Add(location);
            }
        });
    }

    protected async Task LoadEggGraderAsync(Guid eggGraderId)
    {
        // EditIncludes asks the service for the related data the edit model needs; a missing
        // grader throws here, and the error is reported by the catch in InitializeAsync or in
        // Save.
        EggGrader eggGrader = await _eggGraderService.FindByIdAsync(eggGraderId, EggGraderUtil.EditIncludes) ?? throw new Exception("Classificadora não encontrada");
        // Replacing the whole model raises a change notification so bindings move to the new
        // instance; the refreshes below read from this model, so they must run after this
        // assignment.
        EggGraderModel = new EggGraderModel(eggGrader);
        await RefreshEggGraderProductionSystemMappingsAsync();
        await RefreshEggGraderProductMappingsAsync();

        // The lane grid is seeded from the model's ZoneLaneMappingsTemp, which Save fills from the
        // current selection before building the entity.
        RefreshTrackGroupLaneMappings(EggGraderModel.ZoneLaneMappingsTemp);
    }

    /// <summary>
    /// Reads the selected lanes of each track group back out of the view-models,
    /// keyed by track group number.
    /// </summary>
    protected Dictionary<int, List<int>> GetSelectedTrackGroupLaneMappings()
    {
        // Groups with no selected lane are left out instead of mapping to an empty list. Example:
        // group 1 with lanes 2 and 4 selected and group 2 with none selected gives {1: [2, 4]}.
        return TrackGroupLaneMappings
            .Where(m => m.Lanes.Any(l => l.IsSelected))
            .ToDictionary(
                m => m.TrackGroup.TrackGroupNum,
                m => m.Lanes.Where(lane => lane.IsSelected).Select(lane => lane.Item).ToList());
    }

    /// <summary>
    /// Builds (or rebuilds) <see cref="TrackGroupLaneMappings"/> from the number of tracks
    /// and lanes in <see cref="EggGraderModel"/>. Two tracks per group, chunked in order.
    /// The selection is seeded from <paramref name="selectedTrackGroupLaneMappings"/> so
    /// that opening the dialog onto an existing egg grader surfaces the persisted mappings.
    /// </summary>
    protected void RefreshTrackGroupLaneMappings(Dictionary<int, List<int>> selectedTrackGroupLaneMappings)
    {
        TrackGroupLaneMappings.Clear();

        int trackGroupNum = 1;
        // Example: NumTracks 5 gives group 1 with tracks [1, 2], group 2 with [3, 4] and group 3
        // with [5] alone. NumTracks 0 gives no groups at all.
        for (int trackNum = 1; trackNum <= EggGraderModel.NumTracks; trackNum += 2)
        {
            int trackNum1 = trackNum;
            int trackNum2 = trackNum + 1;

            TrackGroupViewModel trackGroup = trackNum2 <= EggGraderModel.NumTracks
                ? new TrackGroupViewModel(trackGroupNum, [trackNum1, trackNum2])
                : new TrackGroupViewModel(trackGroupNum, [trackNum1]);

            // A group missing from the dictionary starts with no lanes selected; keys for group
            // numbers beyond the current track count are ignored.
            List<int> selectedLaneNums = selectedTrackGroupLaneMappings.ContainsKey(trackGroupNum)
                ? selectedTrackGroupLaneMappings[trackGroupNum]
                : [];

            // Each group is offered the same number of lanes, NumEggGraderLanes.
            TrackGroupLaneMappings.Add(
                new TrackGroupLaneMappingViewModel(trackGroup, EggGraderModel.NumEggGraderLanes, selectedLaneNums));
            trackGroupNum++;
        }
    }

    protected async Task RefreshEggGraderProductionSystemMappingsAsync()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            // The list is cleared before the awaits below, so it stays empty while the data loads.
            EggGraderProductionSystemMappings.Clear();
            List<EggProductionSystem> eggProductionSystems = await _eggProductionSystemService.GetAllAsync();

            // current mapping's valur will be added to the new mappings if there are any
            List<EggGraderProductionSystemMapping> currentEggGraderProductionSystemMappings = [];
            // A grader with no Id has no stored mappings, so every string id starts as
            // string.Empty.
            if (EggGraderModel.Id is not null)
            {
                List<EggGraderProductionSystemMapping> mappings = await _eggGraderProductionSystemMappingService.GetByEggGraderIdAsync((Guid)EggGraderModel.Id);
                currentEggGraderProductionSystemMappings = mappings;
            }

            // One row is built for every production system, mapped or not; its string id comes
            // from the first stored mapping for that system, or string.Empty when there is none.
            foreach (EggGraderProductionSystemMappingModel egpsm in eggProductionSystems.Select(eps => new EggGraderProductionSystemMappingModel
            {
                EggProductionSystemId = (Guid)eps.Id!,
                EggProductionSystemName = eps.Name,
                EggGraderStringId = currentEggGraderProductionSystemMappings.FirstOrDefault(egpsm => egpsm.EggProductionSystemId == eps.Id)?.EggGraderStringId ?? string.Empty
            }).ToList())
            {
                EggGraderProductionSystemMappings.Add(egpsm);
            }
        });
    }

    protected async Task RefreshEggGraderProductMappingsAsync()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            EggGraderProductMappings.Clear();

            // A product type with code "packagedegg" must exist, because First throws
            // InvalidOperationException when nothing matches.
            ProductType pd = (await _productTypeService.GetAllAsync()).First(pt => pt.Code == "packagedegg");
            ProductFilter productFilter = new()
            {
                ProductTypeIds = [(Guid)pd.Id!],
            };
            List<Product> products = await _productService.GetAllAsync(null, productFilter);

            // For each packaged-egg product, the model's existing mapping is reused so its chosen
            // grader product shows; otherwise a blank row with no grader product is created. Model
            // mappings for products not returned here are not shown.
            foreach (EggGraderProductMappingModel egpm in products.Select(p =>
                EggGraderModel.EggGraderProductMappings?
                    .FirstOrDefault(egpm => egpm.ProductId == p.Id)
                    ?? new EggGraderProductMappingModel
                    {
                        Product = p,
                        EggGraderProduct = null,
                    }).ToList())
            {
                EggGraderProductMappings.Add(egpm);
            }
        });
    }

    [RelayCommand]
    private static void EggGraderProductSearch(EggGraderProductMappingModel eggGraderProductMappingModel)
    {
        // The command parameter can be null when the command is invoked without a row, so nothing
        // happens then.
        if (eggGraderProductMappingModel is null)
        {
            return;
        }

        EggGraderProductSearchDialog dialog = new();
        // Cancelling or closing the search (null or false) leaves the mapping as it was, and so
        // does an accepted search with no Result.
        if (dialog.ShowDialog() is null or false)
        {
            return;
        }

        if (dialog.Result is null)
        {
            return;
        }

        eggGraderProductMappingModel.EggGraderProduct = dialog.Result;
    }

    [RelayCommand]
    private static void EggGraderProductClear(EggGraderProductMappingModel eggGraderProductMappingModel)
    {
        if (eggGraderProductMappingModel is null)
        {
            return;
        }

        // A cleared row is skipped by Save, which keeps only mappings that have a grader product.
        eggGraderProductMappingModel.EggGraderProduct = null!;
    }

    [RelayCommand]
    private void AddHenHouses()
    {
        // Locations already added are passed to the picker as ExcludedIds so that it does not
        // offer them again.
        List<Guid> addedLocations = [.. EggGraderModel.LayingHouses.Select(lh => (Guid)lh.LocationId!)];
        LocationMultiSelectWindow dialog = new(new LocationFilter
        {
            TypeIds = [LocationType.EggProductionSiteId],
            ExcludedIds = addedLocations
        });
        bool? result = dialog.ShowDialog();
        // Nothing changes unless the picker was accepted with at least one location.
        if (result != true || dialog.Result is null || dialog.Result.Count == 0)
        {
            return;
        }

        // Only add locations that are not already in the list.
        foreach (Location location in dialog.Result)
        {
            if (EggGraderModel.LayingHouses.Any(lh => lh.LocationId == location.Id))
                continue;

            EggGraderLayingHouse layingHouse = new()
            {
                LocationId = location.Id,
                Location = location
            };

            // The new laying house is wrapped in its model type so it can join the model's
            // LayingHouses collection.
            EggGraderModel.LayingHouses.Add(new EggGraderLayingHouseModel(layingHouse));
        }
    }

    [RelayCommand(CanExecute = nameof(CanRemoveHenHouse))]
    private void RemoveHenHouse()
    {
        if (SelectedLayingHouse is null)
        {
            return;
        }
        EggGraderModel.LayingHouses.Remove(SelectedLayingHouse);
    }

    private bool CanRemoveHenHouse() => SelectedLayingHouse is not null;

    private bool Validate(EggGrader eggGrader)
    {
        // The validator checks the entity built by GetEntity, not the model, so it sees the lane
        // mappings that Save copied in.
        ValidationResult validationResult = _eggGraderValidator.Validate(eggGrader);
        if (!validationResult.IsValid)
        {
            _messageDialogService.ShowError(validationResult.Reason!, "Erro Validação");
            return false;
        }

        return true;
    }

    protected async Task<bool> ValidateDatabase(EggGrader eggGrader)
    {
        // Example: editing grader A without changing its code finds A itself with the same Id and
        // passes; a new grader (Id null) whose code is already stored fails, because null differs
        // from the stored Id.
        EggGrader? existing = await _eggGraderService.FindByCodeAsync(eggGrader.Code);
        if (existing is not null && existing.Id != eggGrader.Id)
        {
            _messageDialogService.Show("Código já existe", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Error);
            return false;
        }

        return true;
    }

    [RelayCommand]
    private async Task Save()
    {
        // This must run before GetEntity so the entity carries the current lane selections.
        EggGraderModel.ZoneLaneMappingsTemp = GetSelectedTrackGroupLaneMappings();

        EggGrader eggGrader = EggGraderModel.GetEntity();
        if (!Validate(eggGrader))
        {
            return;
        }

        if (!await ValidateDatabase(eggGrader))
        {
            return;
        }

        // Product mappings are attached only after both checks have passed, so neither check sees
        // them; rows without a grader product are left out.
        eggGrader.EggGraderProductMappings = [.. EggGraderProductMappings.Where(egpm => egpm.EggGraderProduct is not null).Select(egpm => egpm.GetEntity())];

        // The message is chosen before saving, while a new grader still has a null Id.
        string message = eggGrader.Id is null ? "Registo Criado!" : "Registo Atualizado!";
        try
        {
            Guid savedEggGraderId = await _eggGraderService.SaveAsync(eggGrader);
            // Reloading by the returned id gives a newly created grader its Id, so later saves
            // update it. A failure while reloading is reported by the catch below even though the
            // save itself succeeded.
            await LoadEggGraderAsync(savedEggGraderId);
            _messageDialogService.Show(message, "Successo", MessageDialogButton.OK, MessageDialogIcon.Information);
        }
        catch (Exception e)
        {
            StringBuilder stringBuilder = new();
            // The loop walks the chain of inner exceptions, writing one message per line with the
            // outermost first.
            while (e is not null)
            {
                stringBuilder.AppendLine(e.Message);
                e = e.InnerException!;
            }
            _messageDialogService.ShowError("Erro: " + stringBuilder?.ToString(), "Erro");
        }
    }

    [RelayCommand]
    private void Cancel()
    {
        // Setting DialogResult closes the modal dialog and makes ShowDialog return false.
        DialogResult = false;
    }

    [RelayCommand]
    private void BrowseExport()
    {
        string? path = Browse(EggGraderModel.ExportPath);
        if (path is null)
        {
            return;
        }

        EggGraderModel.ExportPath = path;
    }

    [RelayCommand]
    private void BrowseImport()
    {
        string? path = Browse(EggGraderModel.ImportPath);
        if (path is null)
        {
            return;
        }

        EggGraderModel.ImportPath = path;
    }

    private static string? Browse(string path)
    {
        // The folder picker starts at the current path only when that path names an existing
        // directory.
        string initialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyComputer);
        if (!string.IsNullOrWhiteSpace(path) && System.IO.Directory.Exists(path))
        {
            initialDirectory = path;
        }

        OpenFolderDialog browser = new()
        {
            Title = "Selecione a pasta",
            InitialDirectory = initialDirectory
        };

        // The method returns null on cancel, so BrowseExport and BrowseImport keep the path they
        // already have.
        return browser.ShowDialog() == true ? browser.FolderName : null;
    }
}
