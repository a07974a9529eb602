/*
 * Edits the dirty and cracked quantities of one supply batch and sends them to the production run
 * service to confirm the batch. The constructor copies the batch's stored quantities into the
 * editable properties. InitializeAsync then looks up the unit of each defect product for the
 * supply's production system. Confirm passes the run id, production batch id and supply batch id
 * with both quantities to the service. It raises RequestClose(true) only when that call succeeds,
 * and Cancel raises it with false.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bralebex.Client.ViewModels;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Models;
using Bralebex.Core.Util;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.UI.Enums;
using Bralebex.UI.Interfaces;

namespace Bralebex.Client.Wpf.ViewModels;

/// <summary>
/// Confirms one supply batch of a production batch with the dirty and cracked eggs (byproducts)
/// it gave; the quantities are counted in the units of the supply's raw egg products with those
/// defects.
/// </summary>
public partial class ProductionSupplyBatchConfirmationViewModel : ViewModelBase
{
    private readonly IMessageDialogService _messageDialogService;
    private readonly IProductService _productService;
    private readonly IProductionRunService _productionRunService;

    /// <summary>
    /// These objects are read only for ids and display text. The edited quantities live in
    /// DirtyQuantity and CrackedQuantity and are never written back to them here.
    /// </summary>
    private readonly ProductionRunSupplyBatch _productionRunSupplyBatch;
    private readonly ProductionRunSupplyModel _productionRunSupply;

    /// <summary>
    /// Raised with true once the batch is confirmed, and with false on cancel.
    /// </summary>
    public event Action<bool>? RequestClose;

    public string SupplyDescription => _productionRunSupply.EggOrigin?.Description ?? string.Empty;

    public string TracksStr => _productionRunSupply.TracksStr;

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(ConfirmCommand))]
    public partial decimal DirtyQuantity { get; set; }

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(ConfirmCommand))]
    public partial decimal CrackedQuantity { get; set; }

    [ObservableProperty]
    public partial UOM? DirtyUOM { get; set; }

    [ObservableProperty]
    public partial UOM? CrackedUOM { get; set; }

    public ProductionSupplyBatchConfirmationViewModel(ProductionRunSupplyBatch productionRunSupplyBatch, ProductionRunSupplyModel productionRunSupply)
    {
        _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
        _productService = ServiceLocator.GetRequiredService<IProductService>();
        _productionRunService = ServiceLocator.GetRequiredService<IProductionRunService>();

        _productionRunSupplyBatch = productionRunSupplyBatch;
        _productionRunSupply = productionRunSupply;

        // The editor starts from the quantities already stored on the batch.
        DirtyQuantity = productionRunSupplyBatch.DirtyQuantity;
        CrackedQuantity = productionRunSupplyBatch.CrackedQuantity;
    }

    protected override async Task InitializeAsync()
    {
        var eggProductionSystemId = _productionRunSupply.EggProductionSystem?.Id;
        // Without a production system there are no defect products to look up, so both units stay
        // null.
        if (eggProductionSystemId == null)
        {
            return;
        }

        // A null result is treated as an empty list. If no product carries a given defect code,
        // that unit stays null and the quantity is shown without one.
        var products = await _productService.GetRawEggProductsWithDefectAsync(eggProductionSystemId, null, ProductUtil.MinimalIncludes) ?? [];
        DirtyUOM = products.FirstOrDefault(p => p.EggDefect?.Code == "dirty")?.UOM;
        CrackedUOM = products.FirstOrDefault(p => p.EggDefect?.Code == "cracked")?.UOM;
    }

    [RelayCommand(CanExecute = nameof(CanConfirm))]
    private async Task Confirm()
    {
        try
        {
            IsBusy = true;
            // The supply must have a run id, and the batch must have a production batch id and its
            // own id. If any is missing, .Value throws and the exception ends in the error dialog.
            await _productionRunService.ConfirmSupplyBatchAsync(
                _productionRunSupply.ProductionRunId!.Value,
                _productionRunSupplyBatch.ProductionBatchId!.Value,
                _productionRunSupplyBatch.Id!.Value,
                CrackedQuantity,
                DirtyQuantity);

            // This is reached only after the service call returns, so a failed confirmation keeps
            // the dialog open.
            RequestClose?.Invoke(true);
        }
        catch (Exception ex)
        {
            _messageDialogService.Show($"Erro ao confirmar: {ex.Message}", "Erro", MessageDialogButton.OK, MessageDialogIcon.Error);
        }
        finally
        {
            // IsBusy is reset on success and on failure alike, so the busy state never outlasts
            // the call.
            IsBusy = false;
        }
    }

    /// <summary>
    /// Zero is allowed for either quantity. A negative entry, or a confirmation already running,
    /// disables Confirm. A change to either quantity re-checks this through its notify attribute.
    /// </summary>
    private bool CanConfirm() => DirtyQuantity >= 0 && CrackedQuantity >= 0 && !IsBusy;

    [RelayCommand]
    private void Cancel()
    {
        RequestClose?.Invoke(false);
    }
}
