/*
 * Shows the supply batches of the egg grader's unfinished production run, grouped by production
 * batch, and lets the operator edit a batch's byproducts or confirm them. InitializeAsync loads
 * the egg production systems, then resolves the session terminal into its grader, series and
 * building, then RefreshItemsAsync fetches the unfinished run for that grader and rebuilds Items
 * on the UI thread. Production run and document change events, and production date changes after
 * initialization, trigger the same rebuild. _eggGrader is shared state, and until RefreshTerminal
 * sets it, RefreshItemsAsync returns without doing anything.
 */
using BusyIndicator;
using CloneExtensions;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bralebex.Client.Interfaces;
using Bralebex.Client.Managers;
using Bralebex.Client.ViewModels;
using Bralebex.Client.Wpf.TerminalDialogs;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Models;
using Bralebex.Core.Util;
using Bralebex.Events.Events;
using Bralebex.Events.Interfaces;
using Bralebex.QR;
using Bralebex.UI;
using Bralebex.UI.Enums;
using Bralebex.UI.Interfaces;
using Bralebex.DependencyInjection.Infrastructure;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Data;

namespace Bralebex.Client.Wpf.ViewModels;

public partial class ProductionByproductsViewModel
    : ViewModelBase
{
    #region Fields

    /// <summary>
    /// Filled once in LoadDataAsync with every egg production system, before the terminal is
    /// resolved.
    /// </summary>
    private List<EggProductionSystem> _eggProductionSystems = [];
    private readonly IDocumentService _documentService;
    private readonly IEggGraderService _eggGraderService;
    private readonly IEggProductionSystemService _eggProductionSystemService;
    private readonly ILogger _logger;
    private readonly ILocationService _locationService;
    private readonly IMessageDialogService _messageDialogService;
    private readonly IProductService _productService;
    private readonly IProductionBatchService _productionBatchService;
    private readonly IProductionRunService _productionRunService;
    private readonly ISeriesService _seriesService;
    private readonly ISupplierService _supplierService;
    private readonly ITerminalService _terminalService;
    private readonly IToastManager _toastManager;
    private readonly SessionManager _sessionManager;
    private readonly IEntityEventStore _entityEventStore;

    /// <summary>
    /// These five fields are set by RefreshTerminal, and a null _eggGrader makes RefreshItemsAsync
    /// return early.
    /// </summary>
    private Terminal _terminal;
    private Location _terminalBuilding;
    private Series? _terminalSeries;
    private EggGrader? _eggGrader;
    private EggGraderModel? _eggGraderModel;

    /// <summary>
    /// Once initialization has finished, changing this date triggers a reload through
    /// OnProductionDateChanged.
    /// </summary>
    [ObservableProperty]
    private DateTime productionDate = DateTime.Today;

    [ObservableProperty]
    private int replenishedCount = 0;

    [ObservableProperty]
    private int unnecessaryCount = 0;

    /// <summary>
    /// Number of distinct production batches in Items that have IsAwaitingByproductConfirmation
    /// set, recomputed by RefreshStats.
    /// </summary>
    [ObservableProperty]
    private int awaitingConfirmationCount = 0;

    #endregion

    #region Properties

    /// <summary>
    /// The constructor builds ItemsView over this exact collection instance, so refreshes clear and
    /// refill it; assigning a new collection would leave the view showing the old one.
    /// </summary>
    [ObservableProperty]
    private ObservableCollection<ProductionRunSupplyBatchModel> items = [];

    /// <summary>
    /// Grouped by production batch and sorted by batch start time, newest first, over Items.
    /// </summary>
    [ObservableProperty]
    private ICollectionView itemsView;

    /// <summary>
    /// Each change of selection raises CanExecuteChanged for both commands, so buttons enable and
    /// disable with the selected row.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(ConfirmProductionBatchCommand))]
    [NotifyCanExecuteChangedFor(nameof(EditByproductsCommand))]
    private ProductionRunSupplyBatchModel? selectedItem = null;

    #endregion

    #region Constructors

    /// <summary>
    /// The terminal service is the one registered under the Api key. Both event handlers ignore the
    /// event contents and reload everything.
    /// </summary>
    public ProductionByproductsViewModel(
        IDocumentService documentService
      , IEggGraderService eggGraderService
      , IEggProductionSystemService eggProductionSystemService
      , ILogger<ProductionByproductsViewModel> logger
      , ILocationService locationService
      , IMessageDialogService messageDialogService
      , IProductService productService
      , IProductionBatchService productionBatchService
      , IProductionRunService productionRunService
      , ISeriesService seriesService
      , ISupplierService supplierService
      , [FromKeyedServices(ServiceKeys.Api)] ITerminalService terminalService
      , IToastManager toastManager
      , IEntityEventStore entityEventStore
      , SessionManager sessionManager
    )
    {
        _documentService = documentService;
        _eggGraderService = eggGraderService;
        _eggProductionSystemService = eggProductionSystemService;
        _logger = logger;
        _locationService = locationService;
        _messageDialogService = messageDialogService;
        _productService = productService;
        _productionBatchService = productionBatchService;
        _productionRunService = productionRunService;
        _seriesService = seriesService;
        _supplierService = supplierService;
        _terminalService = terminalService;
        _toastManager = toastManager;
        _entityEventStore = entityEventStore;
        _sessionManager = sessionManager;

        _entityEventStore.RegisterHandler((EntityChangedEvent<ProductionRun, Guid> evt) =>
        {
            // The reload is started without being awaited, so the handler returns before Items is
            // rebuilt.
            RefreshItemsAsync();
        });

        _entityEventStore.RegisterHandler((EntityChangedEvent<Document, Guid> evt) =>
        {
            RefreshItemsAsync();
        });

        ItemsView = CollectionViewSource.GetDefaultView(Items);
        ItemsView.GroupDescriptions.Clear();
        // Rows are grouped by their ProductionBatch model object, so rows that reference the same
        // batch end up in one group.
        ItemsView.GroupDescriptions.Add(new PropertyGroupDescription(nameof(ProductionRunSupplyBatchModel.ProductionBatch)));
        ItemsView.SortDescriptions.Clear();
        // The sort path is a nested property string, so it must keep matching the ProductionBatch
        // and StartDateTime property names or the sort silently has no effect.
        ItemsView.SortDescriptions.Add(new SortDescription($"{nameof(ProductionRunSupplyBatchModel.ProductionBatch)}.{nameof(ProductionBatchModel.StartDateTime)}", ListSortDirection.Descending)); // Combina mais recente primeiro

        Items.CollectionChanged += Items_CollectionChanged;
    }

    #endregion

    #region Event handlers

    private void Items_CollectionChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
    }

    #endregion

    #region Initialization methods

    /// <summary>
    /// Exceptions from loading are logged and shown in a dialog instead of being rethrown, so the
    /// view stays open with whatever data was loaded.
    /// </summary>
    protected override async Task InitializeAsync()
    {
        try
        {
            await LoadDataAsync();
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Erro ao inicializar ProductionRunViewModel");
            _messageDialogService.Show($"Erro ao inicializar: {ex.Message}", "Erro Interno", MessageDialogButton.OK, MessageDialogIcon.Error);
        }
    }

    private async Task LoadDataAsync()
    {
        _eggProductionSystems = await _eggProductionSystemService.GetAllAsync(null, false);

        // The order matters: RefreshTerminal sets _eggGrader, and RefreshItemsAsync called before
        // it would return immediately.
        await RefreshTerminal();

        await RefreshData();
        await RefreshItemsAsync();
    }

    #endregion

    /// <summary>
    /// The terminal is loaded with its series, locations and egg grader, including the grader's
    /// packing center. A session without a terminal id throws InvalidOperationException, and a
    /// missing terminal or a terminal without a grader throws Exception.
    /// </summary>
    protected async Task RefreshTerminal()
    {
        _terminal = await _terminalService.FindByIdAsync(_sessionManager.TerminalId ?? throw new InvalidOperationException("Sessão sem terminal")
          , [
              nameof(Terminal.Series),
              nameof(Terminal.Location),

              $"{nameof(Terminal.ComponentLocation)}",
              $"{nameof(Terminal.FinishedProductLocation)}",

              $"{nameof(Terminal.EggGrader)}",
                $"{nameof(Terminal.EggGrader)}.{nameof(Terminal.EggGrader.PackingCenterLocation)}"
          ])
            ?? throw new Exception("Terminal não encontrado");

        _eggGrader = _terminal.EggGrader ?? throw new Exception("Terminal sem classificadora definida");
        _eggGraderModel = new EggGraderModel(_eggGrader);

        // SeriesId and LocationId are read with .Value, so a terminal that lacks either throws
        // InvalidOperationException here.
        _terminalSeries = await _seriesService.FindByIdAsync(_terminal.SeriesId!.Value);

        _terminalBuilding = await _locationService.FindByIdAsync(_terminal.LocationId!.Value);
        // Climbs only one level: if the terminal's location has a parent, the parent becomes the
        // building. For example, a line inside a hall inside a site resolves to the hall, not the
        // site.
        if (_terminalBuilding.ParentId != null)
            _terminalBuilding = await _locationService.FindByIdAsync(_terminalBuilding.ParentId.Value);
    }

    protected static async Task RefreshData()
    {
        Task[] refreshTasks = [];
        await Task.WhenAll(refreshTasks);
    }

    /// <summary>
    /// Returns silently when there is no grader or no unfinished run for it, and in that case Items
    /// keeps its previous contents.
    /// </summary>
    protected async Task RefreshItemsAsync()
    {
        if (_eggGrader is null)
            return;

        var activeProductionRun = await _productionRunService.FindUnfinishedByEggGraderIdAsync(_eggGrader.Id!.Value, ProductionRunUtil.Includes);
        if (activeProductionRun is null)
            return;

        // Carrega defeitos por sistema de produção
        var productionRunModel = new ProductionRunModel(activeProductionRun);

        // Only active batches with at least one supply batch contribute. The query is deferred and
        // is enumerated twice, once for the systems and once in the UI loop.
        var productionRunSupplyBatches = productionRunModel.ActiveProductionBatches
          .Where(pb => pb.ProductionRunSupplyBatches is not null && pb.ProductionRunSupplyBatches.Any())
          .SelectMany(pb => pb.ProductionRunSupplyBatches!);

        // Recupera defeitos por EggProductionSystem a partir dos fornecimentos do lote
        var systems = productionRunSupplyBatches
            .Select(x => x.ProductionBatch?.EggProductionSystem ?? x.ProductionRunSupply?.EggProductionSystem)
            .Where(x => x is not null)
            .Select(x => x)
            .DistinctBy(x => x?.Id)
            .ToList();

        // Maps each system Id to at most two products: the first one with defect code "dirty",
        // then the first with "cracked". A system that has neither maps to an empty list.
        var defectProductsByEggProductionSystem = new Dictionary<Guid, List<Product>>();
        foreach (var system in systems)
        {
            var products = await _productService.GetRawEggProductsWithDefectAsync(system!.Id!.Value, null, ProductUtil.MinimalIncludes);
            var dirty = products.FirstOrDefault(p => p.EggDefect != null && p.EggDefect.Code == "dirty");
            var cracked = products.FirstOrDefault(p => p.EggDefect != null && p.EggDefect.Code == "cracked");
            var list = new List<Product>();
            if (dirty is not null) list.Add(dirty);
            if (cracked is not null) list.Add(cracked);
            defectProductsByEggProductionSystem[system.Id!.Value] = list;
        }

        // Anexa os produtos de defeito ao modelo para exibição no dataset
        _uiThreadHelper.RunOnUIThread(() =>
        {
            // The selected Id is kept across the rebuild so selection moves to the new item with
            // the same Id, or becomes null if no such item exists.
            var selectedItemId = SelectedItem?.Id;
            Items.Clear();
            foreach (var item in productionRunSupplyBatches)
            {
                var es = item.ProductionBatch?.EggProductionSystem ?? item.ProductionRunSupply?.EggProductionSystem;
                // Items whose system has no entry, or whose defect products lack a UOM, keep their
                // existing DirtyUOM and CrackedUOM.
                if (es?.Id is Guid sysId && defectProductsByEggProductionSystem.TryGetValue(sysId, out var list))
                {
                    var dirty = list.FirstOrDefault(p => p.EggDefect != null && p.EggDefect.Code == "dirty");
                    var cracked = list.FirstOrDefault(p => p.EggDefect != null && p.EggDefect.Code == "cracked");
                    if (dirty?.UOM != null)
                        item.DirtyUOM = dirty.UOM;
                    if (cracked?.UOM != null)
                        item.CrackedUOM = cracked.UOM;
                }
                Items.Add(item);
            }
            SelectedItem = selectedItemId is null ? null : Items.FirstOrDefault(po => po.Id == selectedItemId);
            // Reapplies grouping and sorting after the collection has been refilled.
            ItemsView.Refresh();
            RefreshStats();
        });
    }

    /// <summary>
    /// Distinct relies on ProductionBatchModel equality, so several rows that point to the same
    /// batch model are counted once.
    /// </summary>
    protected void RefreshStats()
    {
        var units = Items.Select(r => r.ProductionBatch).Distinct();

        int replenishedCount = 0;
        int unnecessaryCount = 0;
        int awaitingConfirmationCount = 0;

        foreach (ProductionBatchModel item in units)
        {
            if (item.IsAwaitingByproductConfirmation)
                awaitingConfirmationCount++;
        }

        // The counts are computed on the calling thread and then assigned on the UI thread so the
        // bound properties change there.
        _uiThreadHelper.RunOnUIThread(() =>
        {
            ReplenishedCount = replenishedCount;
            UnnecessaryCount = unnecessaryCount;
            AwaitingConfirmationCount = awaitingConfirmationCount;
        });
    }

    #region Partial methods

    /// <summary>
    /// Opens a modal confirmation dialog for the selected row. Items is reloaded only when the
    /// dialog returns true, so cancelling or closing leaves it untouched.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanEditByproducts))]
    protected async Task EditByproducts()
    {
        if (SelectedItem is null)
            return;

        // The dialog receives a clone of the row's entity together with the row's supply, not the
        // displayed entity itself.
        var dialog = new ProductionSupplyBatchConfirmationDialog(new ProductionSupplyBatchConfirmationViewModel(SelectedItem.GetEntity().GetClone(), SelectedItem.ProductionRunSupply));
        var dialogResult = dialog.ShowDialog();

        // refresh data if dialog was accepted
        if (dialogResult.HasValue && dialogResult.Value)
            await RefreshItemsAsync();
    }

    /// <summary>
    /// Enabled only when the selected row has a production batch whose byproducts are not yet
    /// confirmed.
    /// </summary>
    bool CanEditByproducts()
    {
        if (SelectedItem?.ProductionBatch == null)
            return false;

        // can edit only if batch hasn't confirmed its byproducts
        if (SelectedItem.ProductionBatch.ByproductsConfirmed)
            return false;

        return true;
    }

    /// <summary>
    /// Repeats the CanExecute checks at run time, then asks the service to confirm byproducts for
    /// the batch's run and batch Ids. No reload happens in this method after the call.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanConfirmProductionBatch))]
    async Task ConfirmProductionBatch()
    {
        if (SelectedItem?.ProductionBatch is null)
            return;

        if (SelectedItem.ProductionBatch.ByproductsConfirmed)
            return;

        if (!SelectedItem.ProductionBatch.IsAwaitingConfirmation)
            return;

        // Verifica se todos os lotes de fornecimento relacionados ao lote de produção foram confirmados
        if (SelectedItem.ProductionBatch.ProductionRunSupplyBatches.Any(prsb => !prsb.IsConfirmed))
        {
            // The error dialog is shown with an empty title.
            _messageDialogService.ShowError("Não é possível confirmar os subprodutos enquanto houver lotes de fornecimento não confirmados.", "");
            return;
        }

        await _productionRunService.ConfirmBatchByproductsAsync(SelectedItem.ProductionBatch.ProductionRunId!.Value, SelectedItem.ProductionBatch.Id!.Value);
    }

    /// <summary>
    /// Requires a batch that has unconfirmed byproducts, is awaiting confirmation and has all of
    /// its supply batches confirmed.
    /// </summary>
    bool CanConfirmProductionBatch()
    {
        if (SelectedItem?.ProductionBatch == null)
            return false;

        if (SelectedItem.ProductionBatch.ByproductsConfirmed)
            return false;

        if (!SelectedItem.ProductionBatch.IsAwaitingConfirmation)
            return false;

        // A ação de confirmação deve estar disponível apenas após verificar se todos os lotes de fornecimento relacionados ao lote de produção foram confirmados

        if (!SelectedItem.ProductionBatch.AreAllSupplyBatchesConfirmed)
            return false;

        return true;
    }

    partial void OnProductionDateChanged(DateTime oldValue, DateTime newValue)
    {
        // Date changes made before initialization is complete are ignored, so no reload starts
        // before the terminal and grader are resolved.
        if (!IsInitialized)
            return;

        // Started without being awaited, like the reloads in the event handlers.
        RefreshItemsAsync();
    }

    #endregion
}
