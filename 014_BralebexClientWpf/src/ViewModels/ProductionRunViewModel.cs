/*
 * Drives the terminal's production screen for the unfinished run of the session terminal's grader.
 * InitializeAsync loads, in this order: the terminal with its locations, the grader down to its
 * equipment consumables' products and UOMs, the production states, then the run, then the
 * consumables with their stock. Each mutating command runs its server call through RunAsync, which
 * holds IsBusy and shows failures, and then calls RefreshProductionRunAsync. That method disposes
 * and rebuilds ProductionRunModel and ActiveBatches and restores the supply, product and batch
 * selections by id. Command availability follows the selected item and its production state code;
 * setting ProductionRunModel re-evaluates the run-level commands.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bralebex.Client.Interfaces;
using Bralebex.Client.Managers;
using Bralebex.Client.ViewModels;
using Bralebex.Client.Wpf.TerminalDialogs;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Models;
using Bralebex.Core.Util;
using Bralebex.Core.ValueObjects;
using Bralebex.Events.Events;
using Bralebex.Events.Interfaces;
using Bralebex.UI.Enums;
using Bralebex.UI.Interfaces;
using Bralebex.DependencyInjection.Infrastructure;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

namespace Bralebex.Client.Wpf.ViewModels;

/// <summary>
/// Terminal screen "production": the unfinished production run of the terminal's grader. Supplies
/// (the eggs fed in, by zone) are added, activated and ordered; products (what each lane packs) are
/// added, edited, started, paused and finished; batches are finished or sent for confirmation; and
/// the consumables of the grader's equipment are shown with their stock. Every change goes to the
/// server, and the run is reloaded when the server reports a change to it.
/// </summary>
public partial class ProductionRunViewModel : ViewModelBase
{
    private readonly IEggGraderService _eggGraderService;
    private readonly IEntityEventStore _entityEventStore;
    private readonly IInventoryService _inventoryService;
    private readonly ILogger<ProductionRunViewModel> _logger;
    private readonly IMessageDialogService _messageDialogService;
    private readonly IProductionRunService _productionRunService;
    private readonly IProductionStateService _productionStateService;
    private readonly ITerminalService _terminalService;
    private readonly IToastManager _toastManager;
    private readonly SessionManager _sessionManager;

    /// <summary>
    /// This is null until InitializeAsync loads it with Location, ComponentLocation and
    /// FinishedProductLocation. RefreshConsumablesAsync reads ComponentLocation. New runs take
    /// their origin from LocationId and their destination from FinishedProductLocationId.
    /// </summary>
    private Terminal? _terminal;
    /// <summary>
    /// This is null until initialization, so the refresh methods and the run-start commands return
    /// or stay disabled before then. It is reloaded after the settings dialog closes, and the
    /// previous instance is kept if that reload finds nothing.
    /// </summary>
    private EggGrader? _eggGrader;
    /// <summary>
    /// This is read only by AddProduct, to find the draft state for a new product. It is empty
    /// until initialization loads it.
    /// </summary>
    private List<ProductionState> _productionStates = [];

    /// <summary>
    /// This is null while the grader has no unfinished run. Every assignment re-evaluates the
    /// listed commands. For example, StartProductionRun and ReopenLastProductionRun turn on only
    /// while it is null, and AddSupply only once it is set and has an id.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(HasProductionRun))]
    [NotifyCanExecuteChangedFor(nameof(StartProductionRunCommand))]
    [NotifyCanExecuteChangedFor(nameof(ReopenLastProductionRunCommand))]
    [NotifyCanExecuteChangedFor(nameof(FinalizeProductionRunCommand))]
    [NotifyCanExecuteChangedFor(nameof(AddSupplyCommand))]
    [NotifyCanExecuteChangedFor(nameof(AddProductCommand))]
    [NotifyCanExecuteChangedFor(nameof(StartAllProductsCommand))]
    public partial ProductionRunModel? ProductionRunModel { get; set; }

    public bool HasProductionRun => ProductionRunModel != null;

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(RemoveSupplyCommand))]
    [NotifyCanExecuteChangedFor(nameof(ActivateSupplyCommand))]
    [NotifyCanExecuteChangedFor(nameof(MoveSupplyUpCommand))]
    [NotifyCanExecuteChangedFor(nameof(MoveSupplyDownCommand))]
    public partial ProductionRunSupplyModel? SelectedSupply { get; set; }

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(EditProductCommand))]
    [NotifyCanExecuteChangedFor(nameof(StartProductCommand))]
    [NotifyCanExecuteChangedFor(nameof(PauseProductCommand))]
    [NotifyCanExecuteChangedFor(nameof(FinishProductCommand))]
    [NotifyCanExecuteChangedFor(nameof(RemoveProductCommand))]
    public partial ProductionRunProductModel? SelectedProduct { get; set; }

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(FinishBatchCommand))]
    [NotifyCanExecuteChangedFor(nameof(RequestBatchConfirmationCommand))]
    public partial ProductionBatchModel? SelectedBatch { get; set; }

    /// <summary>
    /// This is rebuilt from the model's active batches on every refresh. SelectedBatch is always
    /// chosen from this list, so a batch that stops being active also loses the selection.
    /// </summary>
    public ObservableCollection<ProductionBatchModel> ActiveBatches { get; } = [];

    /// <summary>
    /// Holds one row per active consumable per equipment, built once during initialization.
    /// </summary>
    public ObservableCollection<ConsumableModel> Consumables { get; } = [];

    public ProductionRunViewModel(
        IEggGraderService eggGraderService,
        IEntityEventStore entityEventStore,
        IInventoryService inventoryService,
        ILogger<ProductionRunViewModel> logger,
        IMessageDialogService messageDialogService,
        IProductionRunService productionRunService,
        IProductionStateService productionStateService,
        [FromKeyedServices(ServiceKeys.Api)] ITerminalService terminalService,
        IToastManager toastManager,
        SessionManager sessionManager)
    {
        _eggGraderService = eggGraderService;
        _entityEventStore = entityEventStore;
        _inventoryService = inventoryService;
        _logger = logger;
        _messageDialogService = messageDialogService;
        _productionRunService = productionRunService;
        _productionStateService = productionStateService;
        _terminalService = terminalService;
        _toastManager = toastManager;
        _sessionManager = sessionManager;

        // Changes to runs of this grader reload the run; events before the first load are
        // ignored, since that load reads the current state anyway.
        _entityEventStore.RegisterHandler<EntityChangedEvent<ProductionRun, Guid>>(evt =>
        {
            if (!IsInitialized)
            {
                return;
            }

            RefreshProductionRunAsync().LogExceptions(_logger, nameof(RefreshProductionRunAsync));
        });
    }

    #region Loading

    protected override async Task InitializeAsync()
    {
        try
        {
            // IsBusy covers the whole load. The finally block clears it whether the load succeeds
            // or throws.
            IsBusy = true;

            _terminal = await _terminalService.FindByIdAsync(
                _sessionManager.TerminalId ?? throw new InvalidOperationException("Sessão sem terminal"),
                [nameof(Terminal.Location), nameof(Terminal.ComponentLocation), nameof(Terminal.FinishedProductLocation)])
                ?? throw new Exception("Terminal não encontrado");

            var eggGraderId = _terminal.EggGraderId ?? throw new Exception("Terminal sem classificadora definida");
            // These include paths extend the edit includes down through each equipment's
            // consumables to their product and its UOMs, which RefreshConsumablesAsync walks
            // without further server calls.
            _eggGrader = await _eggGraderService.FindByIdAsync(eggGraderId,
            [
                .. EggGraderUtil.EditIncludes,
                $"{nameof(EggGrader.EggGraderEquipments)}.{nameof(EggGraderEquipment.EggGraderEquipmentConsumables)}",
                $"{nameof(EggGrader.EggGraderEquipments)}.{nameof(EggGraderEquipment.EggGraderEquipmentConsumables)}.{nameof(EggGraderEquipmentConsumable.Product)}",
                $"{nameof(EggGrader.EggGraderEquipments)}.{nameof(EggGraderEquipment.EggGraderEquipmentConsumables)}.{nameof(EggGraderEquipmentConsumable.Product)}.{nameof(Product.ProductUoms)}",
            ]) ?? throw new Exception("Classificadora não encontrada");

            // The states are read before the run, so that AddProduct can find the draft state as
            // soon as the screen is usable.
            _productionStates = await _productionStateService.GetAllAsync();

            // If the run load throws, the consumables are not loaded, and the error message below
            // is shown.
            await RefreshProductionRunAsync();
            await RefreshConsumablesAsync();
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Erro ao inicializar ProductionRunViewModel");
            _messageDialogService.Show($"Erro ao inicializar: {ex.Message}", "Erro Interno", MessageDialogButton.OK, MessageDialogIcon.Error);
        }
        finally
        {
            IsBusy = false;
        }
    }

    /// <summary>
    /// The server read happens before the UI-thread step. Only the swap of the model, the batch
    /// list and the selections runs on the UI thread.
    /// </summary>
    private async Task RefreshProductionRunAsync()
    {
        // Before initialization, or after a failed one, there is no grader id and nothing is
        // loaded.
        if (_eggGrader?.Id is not { } eggGraderId)
        {
            return;
        }

        var productionRun = await _productionRunService.FindUnfinishedByEggGraderIdAsync(eggGraderId, ProductionRunUtil.Includes);

        await _uiThreadHelper.RunOnUIThreadAsync(() =>
        {
            // The ids are taken before the old model is disposed and replaced. The lists of the
            // new model hold different objects, so only the ids can carry the selection across.
            var selectedSupplyId = SelectedSupply?.Id;
            var selectedProductId = SelectedProduct?.Id;
            var selectedBatchId = SelectedBatch?.Id;

            // The old model is disposed before it is dropped. Assigning the new one raises
            // HasProductionRun and re-evaluates the run-level commands. A null run clears the
            // model.
            ProductionRunModel?.Dispose();
            ProductionRunModel = productionRun == null ? null : new ProductionRunModel(productionRun);

            ActiveBatches.Clear();
            // When there is no run, the coalescing to an empty collection leaves ActiveBatches
            // empty instead of throwing.
            foreach (var batch in ProductionRunModel?.ActiveProductionBatches ?? [])
            {
                ActiveBatches.Add(batch);
            }

            // Selections are restored by id, since the reload built new models.
            SelectedSupply = ProductionRunModel?.ProductionRunSupplies.FirstOrDefault(s => s.Id != null && s.Id == selectedSupplyId);
            SelectedProduct = ProductionRunModel?.ProductionRunProducts.FirstOrDefault(p => p.Id != null && p.Id == selectedProductId);
            SelectedBatch = ActiveBatches.FirstOrDefault(b => b.Id != null && b.Id == selectedBatchId);
        });
    }

    /// <summary>
    /// The consumables of the grader's equipment, each with its stock in the terminal's component
    /// location.
    /// </summary>
    private async Task RefreshConsumablesAsync()
    {
        // Stock is read only at the terminal's component location. Without that location, or
        // without equipment, the list keeps whatever it held.
        var location = _terminal?.ComponentLocation;
        if (_eggGrader?.EggGraderEquipments == null || location?.Id == null)
        {
            return;
        }

        // One pair is made per equipment and consumable. A product consumed by two equipments
        // therefore gives two pairs and, later, two rows.
        var consumables = _eggGrader.EggGraderEquipments
            .SelectMany(equipment => (equipment.EggGraderEquipmentConsumables ?? [])
                .Where(c => c.IsActive && c.Product != null)
                .Select(c => (Equipment: equipment, Product: c.Product!)))
            .ToList();

        // Distinct ids keep the stock query to one call. For example, product P used on tracks 1
        // and 3 gives productIds [P] and two rows that share P's stock. When there are no
        // products, the query is skipped.
        var productIds = consumables.Select(c => c.Product.Id!.Value).Distinct().ToList();
        var stockLevels = productIds.Count == 0
            ? []
            : await _inventoryService.GetStockLevelsAsync(new InventoryFilter
            {
                ProductIds = productIds,
                LocationIds = [location.Id.Value],
            }, false);

        await _uiThreadHelper.RunOnUIThreadAsync(() =>
        {
            Consumables.Clear();
            // Rows are ordered by track, so zones appear in order: tracks 1 and 2 come before 3
            // and 4.
            foreach (var (equipment, product) in consumables.OrderBy(c => c.Equipment.EggGraderTrack))
            {
                Consumables.Add(new ConsumableModel
                {
                    EggGraderEquipment = equipment,
                    Product = product,
                    // Tracks are paired into zones: tracks 1 and 2 are zone 1, 3 and 4 zone 2.
                    Zone = (equipment.EggGraderTrack + 1) / 2,
                    Location = location,
                    StockLevel = stockLevels.FirstOrDefault(s => s.Product.Id == product.Id)!,
                });
            }
        });
    }

    #endregion

    #region Production run

    [RelayCommand(CanExecute = nameof(CanStartProductionRun))]
    private async Task StartProductionRun()
    {
        // Both the grader and the terminal supply fields of the new run, so nothing is sent until
        // initialization has loaded them.
        if (_eggGrader == null || _terminal == null)
        {
            return;
        }

        await RunAsync(async () =>
        {
            // The new run is dated today and starts now. It takes the grader and its packing
            // center, with the terminal's location as origin and its finished product location as
            // destination. The reload afterwards picks it up as the unfinished run.
            await _productionRunService.SaveAsync(new ProductionRun
            {
                Date = DateTime.Today,
                StartDateTime = DateTime.Now,
                EggGraderId = _eggGrader.Id,
                PackingCenterLocationId = _eggGrader.PackingCenterLocationId,
                OriginLocationId = _terminal.LocationId,
                DestinationLocationId = _terminal.FinishedProductLocationId,
            });
            await RefreshProductionRunAsync();
        }, "Erro ao iniciar a produção");
    }

    /// <summary>
    /// Start and Reopen share this check. Both are available only while no run is loaded and the
    /// grader is known.
    /// </summary>
    private bool CanStartProductionRun() => ProductionRunModel == null && _eggGrader != null;

    [RelayCommand(CanExecute = nameof(CanStartProductionRun))]
    private async Task ReopenLastProductionRun()
    {
        var result = _messageDialogService.Show("Reabrir a última produção?", "Confirmação", MessageDialogButton.YesNo, MessageDialogIcon.Question);
        if (result != MessageDialogResult.Yes)
        {
            return;
        }

        await RunAsync(async () =>
        {
            // CanStartProductionRun required a loaded grader, so _eggGrader is set here.
            await _productionRunService.ReopenLastAsync(_eggGrader!.Id!.Value);
            await RefreshProductionRunAsync();
        }, "Erro ao reabrir a produção");
    }

    [RelayCommand(CanExecute = nameof(HasRun))]
    private async Task FinalizeProductionRun()
    {
        // Yes and No both finalize the run. Yes passes true and No passes false, answering the
        // question about returning leftover supplies. Cancel, or closing the dialog, ends here
        // without any call.
        var result = _messageDialogService.Show("Terminar a produção? Os abastecimentos que sobram são devolvidos?", "Confirmação", MessageDialogButton.YesNoCancel, MessageDialogIcon.Question);
        if (result is not (MessageDialogResult.Yes or MessageDialogResult.No))
        {
            return;
        }

        await RunAsync(async () =>
        {
            await _productionRunService.FinalizeProductionRunAsync(ProductionRunModel!.Id!.Value, result == MessageDialogResult.Yes);
            await RefreshProductionRunAsync();
        }, "Erro ao terminar a produção");
    }

    /// <summary>
    /// The run-level commands need a saved run with an id, since every server call below addresses
    /// the run by that id.
    /// </summary>
    private bool HasRun() => ProductionRunModel?.Id != null;

    [RelayCommand]
    private void ShowProductionRequirements()
    {
        // The requirements overview is built for the terminal's finished product location, so it
        // needs that location. Without it, only a warning toast is shown.
        if (_terminal?.FinishedProductLocationId is not { } finishedProductLocationId)
        {
            _toastManager.ShowWarning("Terminal sem local de produto acabado", "Produção");
            return;
        }

        var viewModel = new ProductionRequirementsOverviewViewModel(finishedProductLocationId);
        new ProductionRequirementsOverviewDialog(viewModel).ShowDialog();
    }

    [RelayCommand]
    private async Task ShowEggGraderSettings()
    {
        if (_eggGrader?.Id is not { } eggGraderId)
        {
            return;
        }

        // The settings dialog is modal. The grader is reloaded after it closes, and the previous
        // instance is kept if the reload finds nothing.
        new EggGraderSettingsDialog(eggGraderId).ShowDialog();

        // The lanes, zones and equipment may have changed.
        _eggGrader = await _eggGraderService.FindByIdAsync(eggGraderId, EggGraderUtil.EditIncludes) ?? _eggGrader;
        await RefreshProductionRunAsync();
    }

    /// <summary>
    /// Runs a server call under IsBusy, showing any failure.
    /// </summary>
    private async Task RunAsync(Func<Task> action, string errorMessage)
    {
        // Exceptions are caught here, so the calling command always continues past this call. Any
        // steps inside the action that come after a failing server call, such as the reload, are
        // skipped. IsBusy is cleared in every case.
        try
        {
            IsBusy = true;
            await action();
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "{ErrorMessage}", errorMessage);
            _messageDialogService.Show($"{errorMessage}: {ex.Message}", "Erro", MessageDialogButton.OK, MessageDialogIcon.Error);
        }
        finally
        {
            IsBusy = false;
        }
    }

    #endregion

    #region Supplies

    [RelayCommand(CanExecute = nameof(HasRun))]
    private async Task AddSupply()
    {
        // The new supply is tied to the current run but exists only locally. Nothing reaches the
        // server until the dialog returns a result.
        var productionRunSupplyModel = new ProductionRunSupplyModel(
            new ProductionRunSupply { ProductionRunId = ProductionRunModel!.Id },
            ProductionRunModel);

        var dialog = new ProductionSupplyDetailDialog(productionRunSupplyModel, _eggGrader!);
        // Cancelling the dialog, or getting no result from it, leaves the run untouched.
        if (dialog.ShowDialog() != true || dialog.Result == null)
        {
            return;
        }

        await RunAsync(async () =>
        {
            await _productionRunService.AddSupplyAsync(ProductionRunModel.Id!.Value, dialog.Result.GetEntity());
            await RefreshProductionRunAsync();
        }, "Erro ao adicionar abastecimento");
    }

    [RelayCommand(CanExecute = nameof(CanRemoveSupply))]
    private async Task RemoveSupply()
    {
        var result = _messageDialogService.Show("Remover o abastecimento?", "Confirmação", MessageDialogButton.YesNo, MessageDialogIcon.Question);
        if (result != MessageDialogResult.Yes)
        {
            return;
        }

        await RunAsync(async () =>
        {
            await _productionRunService.RemoveSupplyAsync(ProductionRunModel!.Id!.Value, SelectedSupply!.Id!.Value);
            await RefreshProductionRunAsync();
        }, "Erro ao remover abastecimento");
    }

    /// <summary>
    /// Only a saved supply that is not finished can be removed.
    /// </summary>
    private bool CanRemoveSupply() => SelectedSupply?.Id != null && !SelectedSupply.IsFinished;

    [RelayCommand(CanExecute = nameof(CanActivateSupply))]
    private async Task ActivateSupply()
    {
        await RunAsync(async () =>
        {
            await _productionRunService.ActivateSupplyAsync(ProductionRunModel!.Id!.Value, SelectedSupply!.Id!.Value);
            await RefreshProductionRunAsync();
        }, "Erro ao ativar abastecimento");
    }

    /// <summary>
    /// Activation needs a saved supply that is neither active nor finished.
    /// </summary>
    private bool CanActivateSupply() => SelectedSupply?.Id != null && !SelectedSupply.IsActive && !SelectedSupply.IsFinished;

    [RelayCommand(CanExecute = nameof(CanMoveSupply))]
    private async Task MoveSupplyUp()
    {
        await RunAsync(async () =>
        {
            await _productionRunService.MoveSupplyUpAsync(ProductionRunModel!.Id!.Value, SelectedSupply!.Id!.Value);
            await RefreshProductionRunAsync();
        }, "Erro ao mover abastecimento");
    }

    [RelayCommand(CanExecute = nameof(CanMoveSupply))]
    private async Task MoveSupplyDown()
    {
        await RunAsync(async () =>
        {
            await _productionRunService.MoveSupplyDownAsync(ProductionRunModel!.Id!.Value, SelectedSupply!.Id!.Value);
            await RefreshProductionRunAsync();
        }, "Erro ao mover abastecimento");
    }

    /// <summary>
    /// Moving up and moving down share this check. How far a supply can move is left to the server.
    /// </summary>
    private bool CanMoveSupply() => SelectedSupply?.Id != null && !SelectedSupply.IsFinished;

    [RelayCommand]
    private void ShowStockMap()
    {
        // The stock map is opened for the origin location's parent when that parent is loaded, and
        // for the origin location itself otherwise. With neither, the map is not opened.
        var buildingId = ProductionRunModel?.OriginLocation?.ParentId ?? ProductionRunModel?.OriginLocationId;
        if (buildingId == null)
        {
            return;
        }

        new ProductionStockMapDialog(new ProductionStockMapViewModel(false, buildingId.Value, null, null)).ShowDialog();
    }

    #endregion

    #region Products

    /// <summary>
    /// The active supplies as the product dialog sees them: each one's production system, lay date
    /// and the lanes of its zones.
    /// </summary>
    private List<SupplyChannel> GetSupplyChannels() =>
        [.. (ProductionRunModel?.ActiveProductionRunSupplies ?? Enumerable.Empty<ProductionRunSupplyModel>())
            .Where(s => s.EggProductionSystem != null && s.LayDate.HasValue)
            .Select(s => new SupplyChannel
            {
                ProductionRunSupply = s,
                EggProductionSystem = s.EggProductionSystem!,
                LayDate = s.LayDate!.Value,
                Lanes = [.. s.Zones.SelectMany(z => z.Lanes).Distinct().OrderBy(l => l)],
            })];

    /// <summary>
    /// The dialog is given the active supply channels, the union of their lanes, and the ids of
    /// other products in the run that are not finished. The product being edited is excluded by
    /// reference, so it can keep its own product. For example, with A in progress, B finished and A
    /// being edited, the excluded list is empty.
    /// </summary>
    private (bool Saved, ProductionRunProductModel? Result, bool Start) ShowProductDialog(ProductionRunProductModel productionRunProductModel)
    {
        var supplyChannels = GetSupplyChannels();
        var activeLanes = supplyChannels.SelectMany(c => c.Lanes).Distinct().ToList();
        var excludedProductIds = ProductionRunModel!.ProductionRunProducts
            .Where(p => p != productionRunProductModel && p.ProductId.HasValue && p.ProductionState?.Code != ProductionState.FinishedCode)
            .Select(p => p.ProductId!.Value)
            .ToList();

        var dialog = new ProductionProductDetailDialog(_eggGrader!, supplyChannels, activeLanes, excludedProductIds, productionRunProductModel);
        // Saved is true only when the dialog closes with true. Result and Start are read either
        // way, but callers act on them only when saved is true.
        var saved = dialog.ShowDialog() == true;
        return (saved, dialog.Result, dialog.Start);
    }

    [RelayCommand(CanExecute = nameof(HasRun))]
    private async Task AddProduct()
    {
        // The draft state is null if the states were not loaded. In that case the new product
        // carries no state.
        var draft = _productionStates.FirstOrDefault(ps => ps.Code == ProductionState.DraftCode);
        var productionRunProductModel = new ProductionRunProductModel(
            new ProductionRunProduct { ProductionRunId = ProductionRunModel!.Id, ProductionStateId = draft?.Id, ProductionState = draft },
            ProductionRunModel);

        var (saved, result, start) = ShowProductDialog(productionRunProductModel);
        if (!saved || result == null)
        {
            return;
        }

        await RunAsync(async () =>
        {
            // The entity is taken once so that its ProductId and LanesStr can be matched against
            // the reloaded run.
            var entity = result.GetEntity();
            await _productionRunService.AddProductAsync(ProductionRunModel.Id!.Value, entity);
            await RefreshProductionRunAsync();

            if (start)
            {
                // The new product is found again as the draft of the same product on the same lanes.
                var added = ProductionRunModel?.ProductionRunProducts.LastOrDefault(p =>
                    p.ProductId == entity.ProductId && p.LanesStr == entity.LanesStr && p.ProductionState?.Code == ProductionState.DraftCode);
                // If no matching draft is found, the start is skipped and the product stays a
                // draft. When several drafts match, LastOrDefault picks the last one in the list.
                if (added?.Id != null)
                {
                    // This is a separate server call. If it fails, the product stays added but not
                    // started, and the add error message is shown.
                    await _productionRunService.StartProductAsync(ProductionRunModel!.Id!.Value, added.Id.Value);
                    await RefreshProductionRunAsync();
                }
            }
        }, "Erro ao adicionar produto");
    }

    [RelayCommand(CanExecute = nameof(CanEditProduct))]
    private async Task EditProduct()
    {
        var (saved, result, start) = ShowProductDialog(SelectedProduct!);
        if (!saved || result == null)
        {
            // The dialog edited the listed model; reloading drops the cancelled edits.
            await RefreshProductionRunAsync();
            return;
        }

        await RunAsync(async () =>
        {
            // The update, the optional start and then a single reload run in order. A failed
            // update skips the start and the reload.
            await _productionRunService.UpdateProductAsync(ProductionRunModel!.Id!.Value, result.GetEntity());
            if (start)
            {
                await _productionRunService.StartProductAsync(ProductionRunModel.Id!.Value, result.Id!.Value);
            }

            await RefreshProductionRunAsync();
        }, "Erro ao gravar produto");
    }

    /// <summary>
    /// Any saved product that is not finished can be edited, whatever its other state.
    /// </summary>
    private bool CanEditProduct() => SelectedProduct?.Id != null && SelectedProduct.ProductionState?.Code != ProductionState.FinishedCode;

    [RelayCommand(CanExecute = nameof(CanStartProduct))]
    private async Task StartProduct()
    {
        await RunAsync(async () =>
        {
            await _productionRunService.StartProductAsync(ProductionRunModel!.Id!.Value, SelectedProduct!.Id!.Value);
            await RefreshProductionRunAsync();
        }, "Erro ao iniciar produto");
    }

    /// <summary>
    /// States map to actions as follows. Draft, Paused and Ready can start. InProgress can pause.
    /// InProgress and Paused can finish. Only Draft can be removed.
    /// </summary>
    private bool CanStartProduct() => SelectedProduct?.Id != null
        && SelectedProduct.ProductionState?.Code is ProductionState.DraftCode or ProductionState.PausedCode or ProductionState.ReadyCode;

    [RelayCommand(CanExecute = nameof(CanPauseProduct))]
    private async Task PauseProduct()
    {
        await RunAsync(async () =>
        {
            await _productionRunService.PauseProductAsync(ProductionRunModel!.Id!.Value, SelectedProduct!.Id!.Value);
            await RefreshProductionRunAsync();
        }, "Erro ao pausar produto");
    }

    private bool CanPauseProduct() => SelectedProduct?.Id != null && SelectedProduct.ProductionState?.Code == ProductionState.InProgressCode;

    [RelayCommand(CanExecute = nameof(CanFinishProduct))]
    private async Task FinishProduct()
    {
        // The product name in the question may be null when the product is not loaded. The
        // confirmation is asked either way.
        var result = _messageDialogService.Show($"Terminar o produto {SelectedProduct!.Product?.Name}?", "Confirmação", MessageDialogButton.YesNo, MessageDialogIcon.Question);
        if (result != MessageDialogResult.Yes)
        {
            return;
        }

        await RunAsync(async () =>
        {
            await _productionRunService.FinishProductAsync(ProductionRunModel!.Id!.Value, SelectedProduct!.Id!.Value);
            await RefreshProductionRunAsync();
        }, "Erro ao terminar produto");
    }

    private bool CanFinishProduct() => SelectedProduct?.Id != null
        && SelectedProduct.ProductionState?.Code is ProductionState.InProgressCode or ProductionState.PausedCode;

    [RelayCommand(CanExecute = nameof(CanRemoveProduct))]
    private async Task RemoveProduct()
    {
        var result = _messageDialogService.Show($"Remover o produto {SelectedProduct!.Product?.Name}?", "Confirmação", MessageDialogButton.YesNo, MessageDialogIcon.Question);
        if (result != MessageDialogResult.Yes)
        {
            return;
        }

        await RunAsync(async () =>
        {
            await _productionRunService.RemoveProductAsync(ProductionRunModel!.Id!.Value, SelectedProduct!.Id!.Value);
            await RefreshProductionRunAsync();
        }, "Erro ao remover produto");
    }

    private bool CanRemoveProduct() => SelectedProduct?.Id != null && SelectedProduct.ProductionState?.Code == ProductionState.DraftCode;

    [RelayCommand(CanExecute = nameof(HasRun))]
    private async Task StartAllProducts()
    {
        await RunAsync(async () =>
        {
            // All products are started with one call. Which products the call starts is left to
            // the server.
            await _productionRunService.StartAllProductsAsync(ProductionRunModel!.Id!.Value);
            await RefreshProductionRunAsync();
        }, "Erro ao iniciar produtos");
    }

    /// <summary>
    /// Confirms a box of the selected product's batch: an existing unconfirmed box chosen in the
    /// list, or a new one.
    /// </summary>
    [RelayCommand]
    private async Task ConfirmBox()
    {
        // The last product batch that has a production batch is taken as the current one.
        var productBatch = SelectedProduct?.ProductionRunProductBatches.LastOrDefault(b => b.ProductionBatchId != null);
        // The packaging GTIN is passed to both kinds of box confirmation, so without it nothing is
        // sent.
        var gtin = SelectedProduct?.ProductPackaging?.GTIN;
        if (productBatch?.ProductionBatchId == null || string.IsNullOrWhiteSpace(gtin))
        {
            _toastManager.ShowWarning("Produto sem lote ou sem caixa definida", "Produção");
            return;
        }

        // Only boxes not yet confirmed are offered in the search dialog.
        var boxes = productBatch.ProductionRunBoxes.Where(b => b.ConfirmedAt == null).ToList();
        var dialog = new ProductionRunBoxSearchDialog(boxes);
        if (dialog.ShowDialog() != true)
        {
            return;
        }

        await RunAsync(async () =>
        {
            var batch = ProductionRunModel!.ProductionBatches.FirstOrDefault(b => b.Id == productBatch.ProductionBatchId);
            // A chosen box with a code, together with a known batch code, confirms that box by
            // grader, batch code, GTIN and box code. Otherwise a manual confirmation is made by
            // run and batch id. For example, closing the dialog with true but no box chosen leads
            // to the manual call.
            if (dialog.Result?.BoxCode is { } boxCode && batch?.BatchCode != null)
            {
                await _productionRunService.ConfirmBoxAsync(_eggGrader!.Id!.Value, batch.BatchCode, gtin, boxCode);
            }
            else
            {
                await _productionRunService.ConfirmBoxManualAsync(ProductionRunModel.Id!.Value, productBatch.ProductionBatchId.Value, gtin);
            }

            await RefreshProductionRunAsync();
        }, "Erro ao confirmar caixa");
    }

    #endregion

    #region Batches

    [RelayCommand(CanExecute = nameof(CanFinishBatch))]
    private async Task FinishBatch()
    {
        var result = _messageDialogService.Show($"Terminar o lote {SelectedBatch!.BatchCode}?", "Confirmação", MessageDialogButton.YesNo, MessageDialogIcon.Question);
        if (result != MessageDialogResult.Yes)
        {
            return;
        }

        await RunAsync(async () =>
        {
            await _productionRunService.FinishBatchAsync(ProductionRunModel!.Id!.Value, SelectedBatch!.Id!.Value);
            await RefreshProductionRunAsync();
        }, "Erro ao terminar lote");
    }

    /// <summary>
    /// Only an active batch can be finished.
    /// </summary>
    private bool CanFinishBatch() => SelectedBatch?.Id != null && SelectedBatch.IsActive;

    /// <summary>
    /// Marks the batch as waiting for confirmation and waits, in the dialog, for its byproducts and
    /// finished goods to be confirmed here or on another terminal.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanRequestBatchConfirmation))]
    private async Task RequestBatchConfirmation()
    {
        // The ids are read before any call, so the dialog opens for this batch even if a reload
        // meanwhile changes or clears SelectedBatch.
        var runId = ProductionRunModel!.Id!.Value;
        var batchId = SelectedBatch!.Id!.Value;

        // RunAsync catches a failure of this call, shows it, and returns, so the waiting dialog
        // below still opens.
        await RunAsync(() => _productionRunService.SetBatchAwaitingConfirmationAsync(runId, batchId, true), "Erro ao pedir confirmação do lote");

        // The dialog waits for the confirmations. The reload after it reflects what was confirmed,
        // here or on another terminal.
        new ProductionBatchWaitingForConfirmationDialog(runId, batchId, true).ShowDialog();
        await RefreshProductionRunAsync();
    }

    /// <summary>
    /// Unlike CanFinishBatch, this does not require the batch to be active. It only requires that
    /// byproducts and finished goods are not both confirmed.
    /// </summary>
    private bool CanRequestBatchConfirmation() => SelectedBatch?.Id != null
        && !(SelectedBatch.ByproductsConfirmed && SelectedBatch.FinishedGoodsConfirmed);

    #endregion
}
