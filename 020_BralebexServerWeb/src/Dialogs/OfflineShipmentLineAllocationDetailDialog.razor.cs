/*
 * Edits one offline shipment line allocation. On start it wraps the incoming allocation entity in
 * a model, hands a text-input handler to the host, resolves the packaging and records a reference
 * quantity. Scanned text passes a reentrancy guard into the barcode processor, and GS1 scans for
 * lot-tracked products copy their batch into the model's LotCode. Quantity buttons change the
 * parameter entity, and QuantityDifference compares its quantity with the reference. Confirm
 * builds an entity from the model, attaches the unit ratio, validates it and closes the dialog
 * with that entity as the result.
 */
namespace Bralebex.Server.Web.Dialogs
{
    using System;
    using System.Linq;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Components;
    using MudBlazor;
    using BarcodeType = Bralebex.Client.Processors.BarcodeType;

    public partial class OfflineShipmentLineAllocationDetailDialog
    {
        /// <summary>
        /// Guard for barcode processing: 1 while a scan is being processed, 0 otherwise. It is an
        /// int because Interlocked.Exchange works on int.
        /// </summary>
        private int _isProcessingBarcode;

        /// <summary>
        /// Reference quantity set once in OnInitializedAsync: the line's ordered quantity, or the
        /// allocation's own quantity when nothing was ordered.
        /// </summary>
        private decimal OriginalQuantity;

        protected Bralebex.Core.Models.OfflineShipmentLineAllocationModel OfflineShipmentLineAllocationModel { get; set; }

        protected Core.Validators.OfflineShipmentLineAllocationValidator OfflineShipmentLineAllocationValidator { get; } = new();

        /// <summary>
        /// Reference minus current quantity: with a reference of 10, a quantity of 7 gives 3 and a
        /// quantity of 12 gives -2, so a positive value means the quantity is below the reference.
        /// </summary>
        protected decimal QuantityDifference => OriginalQuantity - OfflineShipmentLineAllocation.Quantity;

        private string QuantityDifferenceStr => QuantityDifference == 0 ? $"{'\u00A0'}" : QuantityDifference.ToString("R"); // R: Round-trip, "\u00A0" (Blank space) is used to display the empty string while avoiding extra spacing

        /// <summary>
        /// Receives text from the host through the callback registered in OnInitializedAsync, and
        /// re-renders only when the scan was handled here, that is when processing returned true.
        /// </summary>
        private async System.Threading.Tasks.Task HandleTextInputAsync(string text)
        {
            if (await TryProcessBarcodeAsync(text))
            {
                this.StateHasChanged();
            }
        }

        private async System.Threading.Tasks.Task<bool> TryProcessBarcodeAsync(string barcode)
        {
            // Exchange stores 1 and returns the previous value, so a result of 1 means an earlier
            // scan is still awaiting; this text is dropped with false rather than queued.
            if (System.Threading.Interlocked.Exchange(ref _isProcessingBarcode, 1) == 1)
            {
                return false;
            }

            try
            {
                return await ProcessBarcodeAsync(barcode);
            }
            finally
            {
                // Runs even if processing throws, so one failed scan cannot block all later ones.
                System.Threading.Volatile.Write(ref _isProcessingBarcode, 0);
            }
        }

        /// <summary>
        /// Returns true only for a GS1 scan this dialog handles, including one that changes
        /// nothing. Returns false when there is no model, when the scan resolves to a product, when
        /// it is not GS1 data, or on error.
        /// </summary>
        protected async System.Threading.Tasks.Task<bool> ProcessBarcodeAsync(string barcodeText)
        {
            if (OfflineShipmentLineAllocationModel == null)
            {
                return false;
            }

            try
            {
                var result = await BarcodeProcessor.ProcessOutgoing(barcodeText);

                // If a product is returned we rely on existing ProductSelected flow
                if (result.ProductId != null)
                {
                    return false;
                }

                // We need GS1 GTIN + batch.
                if (result.BarcodeType != BarcodeType.GS1 || result.Gs1Data == null)
                {
                    return false;
                }

                // Products whose tracking type code is not "lot" still return true, so the scan
                // counts as handled without changing anything.
                if (OfflineShipmentLineAllocationModel.Product.StockTrackingType.Code != "lot")
                {
                    return true;
                }

                // A blank batch leaves any LotCode already entered untouched.
                if (!string.IsNullOrWhiteSpace(result.Gs1Data.BatchOrLot))
                {
                    OfflineShipmentLineAllocationModel.LotCode = result.Gs1Data.BatchOrLot;
                }

                return true;
            }
            catch (Exception ex)
            {
                // The error is logged and shown as a snackbar, and false is returned so the caller
                // does not re-render.
                Console.WriteLine($"Exception in ProcessBarcodeAsync: {ex}");
                Console.WriteLine("Error processing barcode: " + ex.Message + "\n" + ex.StackTrace);
                Snackbar.Add("Erro interno ao ler codigo barras: " + ex.Message, Severity.Error, c => { c.SnackbarVariant = Variant.Filled; });
                return false;
            }
        }

        protected override Task OnInitializedAsync()
        {
            // If any required parameter is missing, the dialog closes before the model is built,
            // so the model stays null and later scans return false at once.
            if (OfflineShipment == null || OfflineShipmentLine == null || OfflineShipmentLineAllocation == null)
            {
                Snackbar.Add("Erro interno", Severity.Error, c => { c.SnackbarVariant = Variant.Filled; });

                MudDialog.Close();

                return Task.CompletedTask;
            }

            this.OfflineShipmentLineAllocationModel = new Bralebex.Core.Models.OfflineShipmentLineAllocationModel(
                offlineShipmentLineAllocation: OfflineShipmentLineAllocation
                );

            // Registered after the model is assigned, so a scan arriving through the handler finds
            // it set; a null registration callback simply skips this.
            RegisterTextInputHandler?.Invoke(HandleTextInputAsync);

            // An existing packaging is swapped for the product's own packaging with the same Id;
            // if none matches, or the product has no packagings, it becomes null.
            if (OfflineShipmentLineAllocationModel.ProductPackaging != null)
            {
                OfflineShipmentLineAllocationModel.ProductPackaging =
                    OfflineShipmentLineAllocationModel.Product?.ProductPackagings?.FirstOrDefault(x =>
                        x.Id == OfflineShipmentLineAllocationModel.ProductPackaging.Id)
                    ?.GetEntity();
            }
            else
            {
                // With no packaging yet, the first product packaging whose Quantity equals the
                // selected unit's ToBaseFactor is chosen; for example, a factor of 12 picks a
                // packaging of quantity 12.
                if (OfflineShipmentLineAllocationModel.Product?.ProductPackagings != null)
                {
                    OfflineShipmentLineAllocationModel.ProductPackaging = OfflineShipmentLineAllocationModel.Product.ProductPackagings
                        .FirstOrDefault(x => x.Quantity == OfflineShipmentLineAllocationModel.SelectedUomOption?.ToBaseFactor)
                        ?.GetEntity();
                }
            }

            // For example, an ordered quantity of 8 gives a reference of 8, while an ordered
            // quantity of 0 with an allocation of 5 gives 5.
            OriginalQuantity = (OfflineShipmentLine.OrderedQuantity == 0 ? OfflineShipmentLineAllocation.Quantity : OfflineShipmentLine.OrderedQuantity);

            return Task.CompletedTask;
        }

        [CascadingParameter] private IMudDialogInstance MudDialog { get; set; }

        [Parameter] public required Bralebex.Core.Entities.OfflineShipment OfflineShipment { get; set; }

        [Parameter] public required Bralebex.Core.Entities.OfflineShipmentLine OfflineShipmentLine { get; set; }

        [Parameter] public required Bralebex.Core.Entities.OfflineShipmentLineAllocation OfflineShipmentLineAllocation { get; set; }

        [InjectAttribute] Bralebex.Core.Interfaces.IUOMService UOMService { get; set; }

        [InjectAttribute] Bralebex.Core.Interfaces.ISupplierService SupplierService { get; set; }

        [InjectAttribute] Bralebex.Core.Interfaces.ISequenceCounterService SequenceCounterService { get; set; }

        [InjectAttribute] ISnackbar Snackbar { get; set; }

        [InjectAttribute] Bralebex.Core.Interfaces.ILotService LotService { get; set; }

        [InjectAttribute] Microsoft.JSInterop.IJSRuntime JSRuntime { get; set; }

        [InjectAttribute] Bralebex.Core.Interfaces.IInventoryService InventoryService { get; set; }

        [InjectAttribute] Bralebex.Core.Interfaces.IHandlingUnitTypeService HandlingUnitTypeService { get; set; }

        [InjectAttribute] Bralebex.Core.Interfaces.IHandlingUnitService HandlingUnitService { get; set; }

        [InjectAttribute] IDialogService DialogService { get; set; }

        [InjectAttribute] Bralebex.Core.Interfaces.ICompanyService CompanyService { get; set; }

        [Parameter] public required Bralebex.Client.Processors.BarcodeProcessor BarcodeProcessor { get; set; }

        /// <summary>
        /// Callback supplied by the host that receives this dialog's text handler; it may be null.
        /// </summary>
        [Parameter] public System.Action<Func<string, Task>> RegisterTextInputHandler { get; set; }

        /// <summary>
        /// Opens NewEggProducerCodeDialog at the top centre for the given production system, and
        /// returns the code only when the dialog result carries a string; otherwise it returns
        /// null.
        /// </summary>
        private async Task<string?> ShowEggProducerCodeDialog(Bralebex.Core.Entities.EggProductionSystem eggProductionSystem)
        {
            var options = new DialogOptions()
            {
                Position = DialogPosition.TopCenter
            };

            var parameters = new DialogParameters<NewEggProducerCodeDialog>()
            {
                { x => x.EggProductionSystem, eggProductionSystem }
            };

            var dialog = await DialogService.ShowAsync<NewEggProducerCodeDialog>(null, parameters, options);

            var result = await dialog.Result;

            if (result != null && result.Data != null)
            {
                if (result.Data is string eggProducerCode)
                {
                    return eggProducerCode;
                }
            }

            return null;
        }

        private void SetQuantity(decimal quantity)
        {
            // Writes the parameter entity directly and re-renders so the shown difference follows.
            OfflineShipmentLineAllocation.Quantity = quantity;

            this.StateHasChanged();
        }

        private void AdjustQuantity(decimal quantity)
        {

            // Clamped at zero: a quantity of 2 adjusted by -5 becomes 0, not -3.
            OfflineShipmentLineAllocation.Quantity = Math.Max(OfflineShipmentLineAllocation.Quantity + quantity, 0);

            this.StateHasChanged();
        }

        private void Cancel()
        {
            MudDialog.Close();
        }

        /// <summary>
        /// Checks unit, quantity, lot and best-before date in that order, and stops at the first
        /// failure, so only one message shows at a time; a quantity of zero fails.
        /// </summary>
        private bool Validate(Bralebex.Core.Entities.OfflineShipmentLineAllocation offlineShipmentLineAllocation)
        {
            if (offlineShipmentLineAllocation.UOM == null)
            {
                Snackbar.Add("Unidade inválida ou vazia", Severity.Error, c => { c.SnackbarVariant = Variant.Filled; });
                return false;
            }

            if (offlineShipmentLineAllocation.Quantity <= 0)
            {
                Snackbar.Add("Quantidade inválida ou vazia", Severity.Error, c => { c.SnackbarVariant = Variant.Filled; });
                return false;
            }

            if (string.IsNullOrWhiteSpace(offlineShipmentLineAllocation.LotCode))
            {
                Snackbar.Add("Lote inválido ou vazio", Severity.Error, c => { c.SnackbarVariant = Variant.Filled; });
                return false;
            }

            if (offlineShipmentLineAllocation.BestBeforeDate == null)
            {
                Snackbar.Add("Data de Validade inválida ou vazia", Severity.Error, c => { c.SnackbarVariant = Variant.Filled; });
                return false;
            }
            return true;
        }

        private void Confirm()
        {
            // Validation runs on this new entity built from the model, not on the parameter entity
            // the quantity buttons edit.
            var offlineShipmentLineAllocation = OfflineShipmentLineAllocationModel.GetEntity();
            // The ratio follows the unit chosen here, for the server to restate the quantity in the
            // product's main unit.
            (offlineShipmentLineAllocation.UOMToMainNumerator, offlineShipmentLineAllocation.UOMToMainDenominator) =
                Pages.OfflineShipmentEdit.ToMainRatio(OfflineShipmentLineAllocationModel.SelectedUomOption);

            if (!Validate(offlineShipmentLineAllocation))
            {
                return;
            }

            // The caller receives the validated entity as the result data, whereas Cancel closes
            // without any data.
            MudDialog.Close(DialogResult.Ok(offlineShipmentLineAllocation));
        }
    }
}
