/*
 * A WPF dialog that shows one batch of a production run and lets the operator confirm that batch's
 * byproducts and finished products. On load it fetches the run, picks the batch out by id, and
 * then fetches again whenever an entity-updated event for a ProductionRun arrives; the handler
 * registration is kept in a CompositeDisposable and released on close. Each refresh replaces
 * ProductionBatchModel on the UI thread, which re-evaluates both confirm commands, and sets
 * DialogResult to true once both confirmations are recorded. The confirm commands only call the
 * service and do not refresh the batch themselves, so the dialog sees a new state only through a
 * refresh.
 */
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using Bralebex.Core.Models;
using Bralebex.Events.Interfaces;
using Bralebex.Client.Wpf.TerminalDialogs;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Util;
using Bralebex.Events.Events;
using Bralebex.UI.Enums;
using Bralebex.UI.Interfaces;
using Bralebex.UI.Wpf.Components;
using Bralebex.DependencyInjection.Infrastructure;
using System;
using System.ComponentModel;
using System.Reactive.Disposables;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace Bralebex.Client.Wpf.TerminalDialogs;

[ObservableObject]
public partial class ProductionBatchWaitingForConfirmationDialog : TerminalDialog
{
    private readonly IEntityEventStore _entityEventStore;
    private readonly IMessageDialogService _messageDialogService;
    private readonly IProductionBatchService _productionBatchService;
    private readonly IProductionRunService _productionRunService;
    private readonly IUIThreadHelper _uiThreadHelper;

    private readonly CompositeDisposable _disposables = new();

    private readonly Guid _productionRunId;
    private readonly Guid _productionBatchId;

    [ObservableProperty]
    private ProductionRunModel? _productionRunModel;

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(ConfirmByproductsCommand))]
    [NotifyCanExecuteChangedFor(nameof(ConfirmFinishedProductsCommand))]
    private ProductionBatchModel? _productionBatchModel;

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(ConfirmByproductsCommand))]
    [NotifyCanExecuteChangedFor(nameof(ConfirmFinishedProductsCommand))]
    private bool _canConfirmLocally;

    public ProductionBatchWaitingForConfirmationDialog(Guid productionRunId, Guid productionBatchId, bool canConfirmLocally)
    : base()
    {
        InitializeComponent();
        
        // In the designer the constructor stops here, so the services stay null and no load
        // handler is attached.
        if (DesignerProperties.GetIsInDesignMode(new DependencyObject())) return;

        _entityEventStore = ServiceLocator.GetRequiredService<IEntityEventStore>();
        _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
        _productionBatchService = ServiceLocator.GetRequiredService<IProductionBatchService>();
        _productionRunService = ServiceLocator.GetRequiredService<IProductionRunService>();
        _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();

        _productionRunId = productionRunId;
        _productionBatchId = productionBatchId;

        // Setting the property rather than the field raises CanExecuteChanged for both confirm
        // commands.
        CanConfirmLocally = canConfirmLocally;

        DataContext = this;

        // Loading starts only once the window has loaded, so a failure can still set DialogResult
        // on a shown dialog.
        Loaded += async (_, _) => await InitializeAsync();
    }

    private async Task InitializeAsync()
    {
        try
        {
            await RefreshProductionBatchAsync();

            // The handler is registered only after the first refresh succeeds. It reacts to
            // updates of any ProductionRun, not only the one with _productionRunId.
            _disposables.Add(_entityEventStore.RegisterHandler<EntityUpdatedEvent<ProductionRun, Guid>>(evt =>
            {
                // This call is not awaited, so the surrounding try/catch covers only the first
                // refresh, not these later ones.
                RefreshProductionBatchAsync();
            }));
        }
        catch (Exception ex)
        {
            // The message shown is the exception text, such as the not-found messages thrown in
            // RefreshProductionBatchAsync.
            _messageDialogService.Show(
                $"Error ao inicializar: {ex.Message}",
                "Erro",
                MessageDialogButton.OK,
                MessageDialogIcon.Error);

            DialogResult = false;
        }
    }

    private async Task RefreshProductionBatchAsync()
    {
        // FindByIdAsync returning null turns into an exception, which InitializeAsync reports
        // before closing with false.
        var productionRun = new ProductionRunModel(
            await _productionRunService.FindByIdAsync(_productionRunId, ProductionRunUtil.Includes)
            ?? throw new Exception("Produção não encontrada."));

        var productionBatchModel = productionRun.ProductionBatches.FirstOrDefault(pb => pb.Id == _productionBatchId)
            ?? throw new Exception("Lote de produção não encontrado.");

        // Event handlers may run off the UI thread, and setting the bound property must happen on
        // it.
        _uiThreadHelper.RunOnUIThread(() =>
        {
            ProductionBatchModel = productionBatchModel;

            // Example: with ByproductsConfirmed true and FinishedGoodsConfirmed false the dialog
            // stays open; once both are true the result is true.
            if (ProductionBatchModel.ByproductsConfirmed &&
                ProductionBatchModel.FinishedGoodsConfirmed)
            {
                DialogResult = true;
                return;
            }
        });
    }

    [RelayCommand(CanExecute = nameof(CanConfirmByproducts))]
    private async Task ConfirmByproducts()
    {
        if (ProductionBatchModel == null) return;

        // Both ids are unwrapped with Value, so a model without a run id or batch id throws here.
        await _productionRunService.ConfirmBatchByproductsAsync(ProductionBatchModel.ProductionRunId!.Value, ProductionBatchModel.Id!.Value);
    }

    /// <summary>
    /// Unlike finished products, byproducts also wait until AreAllSupplyBatchesConfirmed is true.
    /// </summary>
    private bool CanConfirmByproducts()
    {
        if (ProductionBatchModel == null) return false;

        if (ProductionBatchModel.ByproductsConfirmed) return false;

        if (!ProductionBatchModel.AreAllSupplyBatchesConfirmed) return false;

        if (!CanConfirmLocally) return false;

        return true;
    }

    [RelayCommand(CanExecute = nameof(CanConfirmFinishedProducts))]
    private async Task ConfirmFinishedProducts()
    {
        if (ProductionBatchModel == null) return;

        await _productionRunService.ConfirmBatchFinishedProductsAsync(ProductionBatchModel.ProductionRunId!.Value, ProductionBatchModel.Id!.Value);
    }

    private bool CanConfirmFinishedProducts()
    {
        if (ProductionBatchModel == null) return false;

        if (ProductionBatchModel.FinishedGoodsConfirmed) return false;

        if (!CanConfirmLocally) return false;

        return true;
    }

    [RelayCommand]
    private void Cancel()
    {
        DialogResult = false;
    }

    protected override void OnClosed(EventArgs e)
    {
        // Disposing releases the event handler registration, so refreshes stop once the dialog has
        // closed.
        _disposables.Dispose();
        base.OnClosed(e);
    }
}
