/*
 * A MudBlazor dialog that edits one allocation of a document line and, on confirm, closes with the
 * entity built from its edited model. Initialization wraps the passed allocation in a model and
 * registers a barcode text handler with the host. It also loads handling-unit types and the
 * company. For outgoing, internal and external documents it loads the product's stock levels at
 * the document's origin location and derives the lot and packaging choices from them; for other
 * documents it collects the supplier's egg producer codes. The user picks a stock item, edits
 * quantity, unit and lot attributes, and scans fill in lot data. The view is built by hand in
 * BuildRenderTree through small helpers that wrap each piece in its own region.
 */
using Bralebex.Client.Processors;
using Bralebex.Core.Entities;
using Bralebex.Core.Enums;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Models;
using Bralebex.Core.ValueObjects;
using Bralebex.Core.Validators;
using Bralebex.Events;
using Bralebex.Reporting.Services;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using MudBlazor;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Net.Http.Json;
using System.Threading;
using System.Threading.Tasks;
using Bralebex.Core.Filters;
using Bralebex.Core.Common;
using Position = MudBlazor.Position;
using Bralebex.Server.Web.Services;
using Bralebex.Core.Util;


namespace Bralebex.Server.Web.Dialogs;

public class DocumentLineAllocationDetailDialog : ComponentBase
{
    /// <summary>
    /// Cascaded by the MudBlazor dialog host; Cancel and Confirm close through it, and
    /// initialization closes through it when a required parameter is missing.
    /// </summary>
    [CascadingParameter]
    IMudDialogInstance MudDialog { get; set; } = null!;

    [Parameter]
    public required Document Document { get; set; }

    [Parameter]
    public required DocumentLine DocumentLine { get; set; }

    /// <summary>
    /// Read only once, when OnInitializedAsync builds the model from it; all edits go to the model,
    /// and Confirm returns what the model's GetEntity yields.
    /// </summary>
    [Parameter]
    public required DocumentLineAllocation DocumentLineAllocation { get; set; }

    [Parameter]
    public required List<HandlingUnit> HandlingUnits { get; set; }

    /// <summary>
    /// Parses scanned text in ProcessBarcodeAsync, with the outgoing or incoming method chosen by
    /// the document's operation type.
    /// </summary>
    [Parameter]
    public required BarcodeProcessor BarcodeProcessor { get; set; }

    /// <summary>
    /// When set, it receives HandleTextInputAsync during initialization so the host can forward
    /// typed or scanned text into this dialog.
    /// </summary>
    [Parameter]
    public Action<Func<string, Task>>? RegisterTextInputHandler { get; set; }

    /// <summary>
    /// Injected by the framework before OnInitializedAsync runs, so they can be used from there on.
    /// </summary>
    [Inject] IUOMService UOMService { get; set; } = null!;
    [Inject] ISupplierService SupplierService { get; set; } = null!;
    [Inject] ISequenceCounterService SequenceCounterService { get; set; } = null!;
    [Inject] ISnackbar Snackbar { get; set; } = null!;
    [Inject] ILotService LotService { get; set; } = null!;
    [Inject] IJSRuntime JSRuntime { get; set; } = null!;
    [Inject] IInventoryService InventoryService { get; set; } = null!;
    [Inject] IHandlingUnitTypeService HandlingUnitTypeService { get; set; } = null!;
    [Inject] IHandlingUnitService HandlingUnitService { get; set; } = null!;
    [Inject] IEggProducerSiteService EggProducerSiteService { get; set; } = null!;
    [Inject] IDialogService DialogService { get; set; } = null!;
    [Inject] ICompanyService CompanyService { get; set; } = null!;

    /// <summary>
    /// Null until OnInitializedAsync builds it; most methods return early while it is null.
    /// </summary>
    protected DocumentLineAllocationModel? DocumentLineAllocationModel { get; set; } = null!;
    protected EggProducerCodeValidator EggProducerCodeValidator { get; } = new EggProducerCodeValidator();
    protected DocumentLineAllocationValidator DocumentLineAllocationValidator { get; } = new DocumentLineAllocationValidator();
    /// <summary>
    /// Used by Validate to check the lot's attributes before the dialog may close with a result.
    /// </summary>
    protected LotValidator LotValidator { get; } = new LotValidator();

    /// <summary>
    /// Distinct lots taken from AllStockLevels; the model's lot is replaced by the matching
    /// instance from this list, so the model holds one of the select's own items.
    /// </summary>
    protected List<Core.Entities.Lot> Lots = [];
    /// <summary>
    /// Stock levels of the model's product at the document's origin location, loaded only for
    /// source-stock documents and used for the quantity checks.
    /// </summary>
    protected List<StockLevel> AllStockLevels = [];

    /// <summary>
    /// Set at the end of initialization: the ordered quantity, or the model's starting quantity
    /// when nothing was ordered.
    /// </summary>
    protected decimal OriginalQuantity;

    /// <summary>
    /// Worked case: OriginalQuantity 12 and model quantity 9 give 3; a model quantity of 15 gives
    /// -3; no model counts as 0.
    /// </summary>
    protected decimal QuantityDifference => OriginalQuantity - (DocumentLineAllocationModel?.Quantity ?? 0);

    /// <summary>
    /// A zero difference yields a non-breaking space instead of text.
    /// </summary>
    string QuantityDifferenceStr => QuantityDifference == 0 ? '\u00A0'.ToString() : QuantityDifference.ToString("R");

    /// <summary>
    /// Filled once at initialization from the supplier's egg producer sites, only for documents
    /// that are not source-stock; these are the options of the producer code select.
    /// </summary>
    private List<string> EggProducerCodes = [];
    /// <summary>
    /// Distinct packagings taken from AllStockLevels, so the "Caixa" select and the model share
    /// instances.
    /// </summary>
    private List<ProductPackaging> ProductPackagings = [];
    private HandlingUnitType _palletHandlingUnitType = null!;
    private Company _company = null!;
    /// <summary>
    /// True for outgoing, internal and external documents, where goods come out of existing stock;
    /// it decides what is loaded, which fields are disabled and whether Validate checks available
    /// quantity.
    /// </summary>
    private bool isSourceStock = false;

    /// <summary>
    /// Ajusta o DestinationHandlingUnit ao alterar a quantidade
    /// </summary>
    private void AfterQuantityChanged()
    {
        // Only source-stock documents have an origin handling unit whose contents could move as a
        // whole.
        if (!isSourceStock)
            return;

        if (Document.DocumentType.Code == "EX")
            return;

        if (DocumentLineAllocationModel == null)
            return;

        if (DocumentLineAllocationModel?.OriginHandlingUnit is null)
            return;

        // Finds the stock line behind the allocation by handling unit, lot and packaging ids; a
        // null id on both sides counts as equal, so an allocation with no lot matches a stock line
        // with no lot.
        var stockLevel = AllStockLevels.FirstOrDefault(x => x.HandlingUnit?.Id == DocumentLineAllocationModel.OriginHandlingUnit?.Id &&
                                                           x.Lot?.Id == DocumentLineAllocationModel.Lot?.Id &&
                                                           x.ProductPackaging?.Id == DocumentLineAllocationModel.ProductPackaging?.Id);

        if (stockLevel == null)
            return;

        // When no unit option is selected the division yields null and 0 is used, so the
        // whole-move branch below then matches only a quantity of 0.
        var quantityOfStockLevel = (stockLevel.Quantity / DocumentLineAllocationModel.SelectedUomOption?.ToBaseFactor) ?? 0;// e.g. 100 Kg / 10 (Caixa) = 10


        // se a actual allocation tem a quantidade total do stockLevel, vamos considerar que pretendem deslocar tudo
        // e, logo, já com esta nova quantidade, pretendem deslocar tudo
        // logo, atualizar o DestinationHandlingUnit a este também
        if (DocumentLineAllocationModel.Quantity == quantityOfStockLevel)
        {
            // Destination already mirrors the origin; nothing to change.
            if (DocumentLineAllocationModel.OriginHandlingUnit?.Id == DocumentLineAllocationModel.DestinationHandlingUnit?.Id)
                return;
            DocumentLineAllocationModel.DestinationHandlingUnit = DocumentLineAllocationModel.OriginHandlingUnit;
        }


        // tudo o resto, remover o DestinationHandlingUnit para o utilizador escolher um
        else
        {
            // A destination the user picked that differs from the origin is kept; only a
            // destination that mirrors the origin is cleared. Trace with 10 boxes in stock:
            // quantity 10 sets destination to origin, 6 clears it, back to 10 sets it again.
            if (DocumentLineAllocationModel.OriginHandlingUnit?.Id != DocumentLineAllocationModel.DestinationHandlingUnit?.Id)
                return;
            DocumentLineAllocationModel.DestinationHandlingUnit = null;
        }
    }

    /// <summary>
    /// Opens a full-screen stock search limited to the model's product at the document's origin
    /// location. Returns the chosen stock level, or null when the model or origin location is
    /// missing, the dialog is closed without data, or the data is not a StockLevel.
    /// </summary>
    async Task<StockLevel?> SearchStockLevel()
    {

        if (DocumentLineAllocationModel is null)
            return null;

        if (Document.OriginLocation is null)
            return null;

        var options = new DialogOptions { FullScreen = true };

        var inventoryFilter = new InventoryFilter
        {
            ProductIds = [DocumentLineAllocationModel.Product.Id!.Value],
            LocationIds = [Document.OriginLocation.Id!.Value]
        };

        var parameters = new DialogParameters<StockLevelSearchDialog>
        {
            { x => x.InventoryFilter, inventoryFilter }
        };

        var dialog = await DialogService.ShowAsync<StockLevelSearchDialog>(null, parameters, options);
        var result = await dialog.Result;
        if (result is not null && result.Data is not null && result.Data is StockLevel stockLevel)
            return stockLevel;
        return null;

    }

    /// <summary>
    /// Runs when the "Item Stock" field is clicked. It copies location, lot, packaging and origin
    /// handling unit from the chosen stock level onto the model. It then resolves the unit and its
    /// conversion factor and presets the quantity.
    /// </summary>
    protected async Task ChangeStockLevel()
    {

        if (DocumentLineAllocationModel is null)
            return;

        var stockLevel = await SearchStockLevel();
        if (stockLevel is null)
            return;

        var prevHUId = DocumentLineAllocationModel.OriginHandlingUnit?.Id;
        var prevDestHU = DocumentLineAllocationModel.DestinationHandlingUnit;
        // Must be read before the origin is overwritten: a destination equal to the old origin
        // stood for moving that whole unit and is cleared below, while a separately chosen
        // destination is kept.
        bool destWasSameAsOrigin = prevHUId is not null && prevDestHU is not null && prevDestHU.Id == prevHUId;

        DocumentLineAllocationModel.OriginLocation = stockLevel.Location;
        // Lot and packaging are swapped for the instances held in Lots and ProductPackagings; one
        // not found there becomes null.
        DocumentLineAllocationModel.Lot = stockLevel.Lot is null ? null : Lots.FirstOrDefault(x => x.Id == stockLevel.Lot.Id);
        DocumentLineAllocationModel.ProductPackaging = stockLevel.ProductPackaging is null ? null : ProductPackagings.FirstOrDefault(x => x.Id == stockLevel.ProductPackaging.Id);
        DocumentLineAllocationModel.OriginHandlingUnit = stockLevel.HandlingUnit;
        if (destWasSameAsOrigin)
            DocumentLineAllocationModel.DestinationHandlingUnit = null;

        // Determine uom and uomConversion (factor)

        decimal factor = 1.0M;
        // Without packaging the stock level's own unit is used with factor 1; with packaging the
        // product unit whose id matches the packaging's UOMId supplies both unit and factor, and
        // First throws if the product has no such unit.
        if (DocumentLineAllocationModel.ProductPackaging is null)
            DocumentLineAllocationModel.UOM = stockLevel.UOM;
        else
        {
            var uom = DocumentLineAllocationModel.Product.ProductUoms.First(x => x.UOMId == DocumentLineAllocationModel.ProductPackaging.UOMId);
            DocumentLineAllocationModel.UOM = uom.UOM;
            factor = uom.ToBaseFactor;
        }

        // Null when no option carries the resolved unit; Validate's stock check then treats the
        // available quantity as 0.
        DocumentLineAllocationModel.SelectedUomOption = DocumentLineAllocationModel.UomOptions.FirstOrDefault(x => x.Uom?.Id == DocumentLineAllocationModel.UOM?.Id);


        decimal stockLevelQuantity = stockLevel.Quantity;
        // If the chosen handling unit holds exactly one stock line, the whole unit is treated as
        // moving: the destination becomes that same unit and the quantity is taken from its single
        // content line.
        if (stockLevel.HandlingUnit is not null)
        {
            var handlingUnitContents = await InventoryService.GetStockLevelsAsync(new InventoryFilter { HandlingUnitIds = [stockLevel.HandlingUnit.Id!.Value] }, true, true);

            if (handlingUnitContents.Count == 1)
            {
                Console.WriteLine("handlingUnitContents[0].Quantity: " + handlingUnitContents[0].Quantity);
                DocumentLineAllocationModel.DestinationHandlingUnit = stockLevel.HandlingUnit;
                stockLevelQuantity = handlingUnitContents[0].Quantity;
            }
        }

        var quantityOfStockLevel = stockLevelQuantity / factor; // e.g. 100 Kg / 10 (Caixa) = 10
        Console.WriteLine("factor: " + factor);
        Console.WriteLine("DocumentLine.OrderedQuantity: " + DocumentLine.OrderedQuantity);

        // initialize quantity to maximum that it can have
        if (DocumentLine.OrderedQuantity > 0 || DocumentLineAllocationModel.DestinationHandlingUnit is not null)
        {
            // The quantity is capped at the ordered quantity when one is set and raised to at
            // least 1. With an ordered quantity of 0 and a destination set, the full quantity is
            // kept; with 40 ordered and 10 available it becomes 10.
            if (DocumentLine.OrderedQuantity > 0)
                quantityOfStockLevel = Math.Min(quantityOfStockLevel, DocumentLine.OrderedQuantity);
            // Raises any smaller result to 1, so 0.5 boxes available becomes 1.
            quantityOfStockLevel = Math.Max(quantityOfStockLevel, 1);
            // The quantity is written only in this branch; with nothing ordered and no destination
            // set, the quantity already in the model stays.
            DocumentLineAllocationModel.Quantity = quantityOfStockLevel;
        }

    }

    /// <summary>
    /// Called by the host rather than through one of this component's event callbacks, so it
    /// re-renders explicitly, and only when a scan was applied.
    /// </summary>
    private async Task HandleTextInputAsync(string text)
    {
        if (await TryProcessBarcodeAsync(text))
            StateHasChanged();
    }

    /// <summary>
    /// 0 when idle, 1 while a scan is being processed; an int so Interlocked can swap it
    /// atomically.
    /// </summary>
    private int _isProcessingBarcode = 0;

    private async Task<bool> TryProcessBarcodeAsync(string barcode)
    {
        // Exchange stores 1 and returns the previous value; a previous 1 means a scan is already
        // running, and this one is dropped with false rather than queued.
        if (Interlocked.Exchange(ref _isProcessingBarcode, 1) == 1)
            return false;

        try
        {
            return await ProcessBarcodeAsync(barcode);
        }
        finally
        {
            // Released in finally so the next scan is accepted even if processing throws.
            Volatile.Write(ref _isProcessingBarcode, 0);
        }
    }

    /// <summary>
    /// Returns true when a GS1 scan was accepted for this allocation, even if the model has no lot
    /// to write into. It returns false for scans resolved to a product id, for non-GS1 or unparsed
    /// codes, for operation types other than outgoing or incoming, and on any exception.
    /// </summary>
    protected async Task<bool> ProcessBarcodeAsync(string barcodeText)
    {
        if (DocumentLineAllocationModel == null) return false;

        try
        {
            if (Document.DocumentType?.OperationType == null)
            {
                Snackbar.Add("OperationType is null", Severity.Error, c => c.SnackbarVariant = Variant.Filled);
                return false;
            }

            if (Document.DocumentType.OperationType == OperationType.Outgoing)
            {
                var result = await BarcodeProcessor.ProcessOutgoing(barcodeText);
                // A scan that resolved to a product id is not applied to this allocation.
                if (result.ProductId != null)
                    return false;

                if(result.BarcodeType != BarcodeType.GS1 || result.Gs1Data is null)
                    return false;

                // Accepted but nothing is written when the allocation has no lot.
                if (DocumentLineAllocationModel.Lot == null)
                    return true;


                if (!string.IsNullOrWhiteSpace(result.Gs1Data.BatchOrLot))
                {
                    // For outgoing documents only the batch/lot value is copied, into the supplier
                    // lot code; a blank value leaves the current code.
                    DocumentLineAllocationModel!.Lot!.SupplierLotCode = result.Gs1Data.BatchOrLot;
                }

                return true;

            }
            else if (Document.DocumentType.OperationType == OperationType.Incoming)
            {
                // Passes the document's supplier id, or null when the document has none.
                var result = await BarcodeProcessor.ProcessIncoming(barcodeText, Document.Supplier?.Id);
                if (result.ProductId != null)
                    return false;

                if(result.BarcodeType != BarcodeType.GS1 || result.Gs1Data is null)
                    return false;


                // The fixed trade item count is preferred; the variable count is used only when it
                // is absent.
                var count = (result.Gs1Data.TradeItemCount ?? result.Gs1Data.VariableCount);

                // Fills the quantity only while it is still 0 and the count is positive: quantity
                // 0 with count 24 becomes 24, while quantity 5 stays 5 and a count of 0 is
                // ignored.
                if (DocumentLineAllocationModel.Quantity == 0 && count is not null)
                {
                    if (count > 0)
                        DocumentLineAllocationModel!.Quantity = count.Value;
                }

                if (DocumentLineAllocationModel.Lot == null)
                    return true;


                if (!string.IsNullOrWhiteSpace(result.Gs1Data.BatchOrLot))
                {
                    DocumentLineAllocationModel!.Lot!.SupplierLotCode = result.Gs1Data.BatchOrLot;
                }

                // The best-before date is copied only when the lot tracks one and the barcode
                // carries one.
                if (DocumentLineAllocationModel.Lot.HasBestBeforeDate)
                {
                    if (result.Gs1Data.BestBeforeDate.HasValue)
                    {
                        DocumentLineAllocationModel!.Lot!.BestBeforeDate = result.Gs1Data.BestBeforeDate;
                    }
                }

                return true;
            }

            // Other operation types do not take barcode input here.
            return false;
        }
        catch (Exception ex)
        {
            // Errors are logged and shown, and false keeps HandleTextInputAsync from re-rendering.
            Console.WriteLine($"Exception in ProcessBarcodeAsync: {ex}");
            Console.WriteLine($"Error processing barcode: {ex.Message}\n{ex.StackTrace}");
            Snackbar.Add("Erro interno ao ler codigo barras: " + ex.Message, Severity.Error, c => c.SnackbarVariant = Variant.Filled);
            return false;
        }
    }

    protected override async Task OnInitializedAsync()
    {

        // Without these the dialog has nothing to edit, so it reports an error and closes at once.
        if (Document == null || DocumentLine == null || DocumentLineAllocation == null)
        {
            Snackbar.Add("Erro interno", Severity.Error, c => c.SnackbarVariant = Variant.Filled);
            MudDialog.Close();
            return;
        }

        // Init Model
        DocumentLineAllocationModel = new DocumentLineAllocationModel(DocumentLineAllocation);

        // Registered only after the model exists, because ProcessBarcodeAsync returns false while
        // the model is null.
        RegisterTextInputHandler?.Invoke(HandleTextInputAsync);

        var handlingUnitTypes = await HandlingUnitTypeService.GetAllAsync();
        // First throws if no handling-unit type has the pallet code.
        _palletHandlingUnitType = handlingUnitTypes.First(hut => hut.Code == HandlingUnitType.PalletCode);

        _company = await CompanyService.GetAsync();

        isSourceStock = Document.DocumentType.OperationType == OperationType.Outgoing ||
            Document.DocumentType.OperationType == OperationType.Internal ||
            Document.DocumentType.OperationType == OperationType.External;

        if (isSourceStock)
        {

            // Order matters: Lots and ProductPackagings are derived from AllStockLevels, so they
            // must run after it has loaded.
            await RefreshAllStockLevels();
            RefreshLots();
            RefreshProductPackagings();


            // A lot without an id cannot match any lot in stock, so it is cleared.
            if (DocumentLineAllocationModel.Lot != null)
                if (DocumentLineAllocationModel.Lot.Id == null)
                    DocumentLineAllocationModel.Lot = null;


            if (DocumentLineAllocationModel.Lot != null)
            {

                Console.WriteLine("DocumentLineAllocationModel.Lot.Id: " + DocumentLineAllocationModel.Lot.Id);
                foreach (var availableLot in Lots)
                {
                    Console.WriteLine("availableLot.Id: " + availableLot.Id);
                }
                // Replaces the model's lot with the stock list's instance, or null when that lot
                // has no stock at the origin location.
                DocumentLineAllocationModel.Lot = Lots.FirstOrDefault(x => x.Id == DocumentLineAllocationModel.Lot.Id);
            }
            // Same replacement for packaging: the stock list's instance, or null when absent.
            if (DocumentLineAllocationModel.ProductPackaging != null)
                DocumentLineAllocationModel.ProductPackaging = ProductPackagings.FirstOrDefault(x => x.Id == DocumentLineAllocationModel.ProductPackaging.Id);
        }
        else
        {
            // Get EggProducerCodes
            RefreshEggproducerCodes();

        }


        // With 0 ordered and a model quantity of 8 this becomes 8; with 12 ordered it is 12
        // whatever the model holds.
        OriginalQuantity = DocumentLine.OrderedQuantity == 0 ? DocumentLineAllocationModel.Quantity : DocumentLine.OrderedQuantity;

    }

    private async Task RefreshAllStockLevels()
    {
        // Needs both the model's product id and the document's origin location; the null-forgiving
        // accesses throw when either is missing.
        var inventoryFilter = new InventoryFilter()
        {
            ProductIds = [DocumentLineAllocationModel!.ProductId!.Value],
            LocationIds = [Document.OriginLocation!.Id!.Value]
        };
        AllStockLevels = await InventoryService.GetStockLevelsAsync(inventoryFilter, true, true);
    }

    private void RefreshLots()
    {
        // DistinctBy keeps the first stock level's lot for each id, so several stock lines of one
        // lot give one option.
        Lots = AllStockLevels.Where(x => x.Lot != null).Select(x => x.Lot).DistinctBy(x => x.Id).ToList();
    }

    private void RefreshProductPackagings()
    {
        ProductPackagings = AllStockLevels.Where(x => x.ProductPackaging != null).Select(x => x.ProductPackaging).DistinctBy(x => x.Id).ToList();
    }

    /// <summary>
    /// Adds codes only for a lot-tracked product on a non-outgoing document whose lot does not
    /// disable the producer code and whose product has an egg production system. It appends to the
    /// list and dereferences the model's lot without a null check.
    /// </summary>
    private void RefreshEggproducerCodes()
    {

        if (DocumentLineAllocationModel == null)
            return;
        // Get EggProducerCodes
        if (DocumentLineAllocationModel.Product.StockTrackingType.Code == "lot"
            && Document.DocumentType.OperationType != OperationType.Outgoing
            && DocumentLineAllocationModel.Lot!.EggProducerCodeRequirement != PropertyRequirement.Disabled
            && DocumentLineAllocationModel.Product.EggProductionSystem is not null)
        {
            var eggProductionSystem = DocumentLineAllocationModel.Product.EggProductionSystem;
            // Every site of the supplier contributes its code; a document without a supplier adds
            // none.
            foreach (var site in Document.Supplier?.EggProducerSites ?? [])
            {
                EggProducerCodes.Add(site.Code);
            }
        }
    }

    /// <summary>
    /// Shows the new-code dialog for the given production system and returns the entered string, or
    /// null when closed without a string result.
    /// </summary>
    private async Task<string?> ShowEggProducerCodeDialog(EggProductionSystem eggProductionSystem)
    {
        var options = new DialogOptions { Position = DialogPosition.TopCenter };


        var parameters = new DialogParameters<NewEggProducerCodeDialog>
        {
            { x => x.EggProductionSystem, eggProductionSystem }
        };

        var dialog = await DialogService.ShowAsync<NewEggProducerCodeDialog>(null, parameters, options);
        var result = await dialog.Result;
        if (result is not null && result.Data is not null && result.Data is string value)
            return value;

        return null;
    }

    /// <summary>
    /// Sets the quantity directly and re-renders; unlike the quantity field it does not run
    /// AfterQuantityChanged.
    /// </summary>
    private void SetQuantity(decimal quantity)
    {
        if (DocumentLineAllocationModel == null) return;
        DocumentLineAllocationModel.Quantity = quantity;
        StateHasChanged();
    }
    /// <summary>
    /// Adds a signed step and clamps at 0: 2 plus -5 gives 0, and 2 plus 3 gives 5.
    /// </summary>
    private void AdjustQuantity(decimal quantity)
    {
        if (DocumentLineAllocationModel == null) return;
        DocumentLineAllocationModel.Quantity = Math.Max(DocumentLineAllocationModel.Quantity + quantity, 0);
        StateHasChanged();
    }

    /// <summary>
    /// Asks for a producer code, then finds or creates the matching site and checks it belongs to
    /// the document's supplier. After that the site is added to the in-memory supplier and its code
    /// is set on the lot. Any failure ends in an error snackbar and leaves the lot's code
    /// unchanged.
    /// </summary>
    private async Task AddEggProducerSite()
    {
        if (Document.Supplier?.EggProducerSites == null) return;
        if (DocumentLineAllocationModel == null) return;
        if (DocumentLineAllocationModel.Lot == null) return;
        if (DocumentLineAllocationModel.Product?.EggProductionSystem == null) return;
        var eggProducerCode = await ShowEggProducerCodeDialog(DocumentLineAllocationModel.Product.EggProductionSystem);
        if (eggProducerCode == null) return;
        try
        {
            // 1 - initial validation, can add it?
            var eggProducerSite = await EggProducerSiteService.FindByCodeAsync(eggProducerCode!);

            if (eggProducerSite == null)
            {
                // create and set assign to supplier
                Console.WriteLine("Creating EggProducerSite with code: " + eggProducerCode);
                // A new code becomes an active external site tied to the document's supplier and
                // the product's production system.
                eggProducerSite = new EggProducerSite
                {
                    SupplierId = Document.Supplier!.Id,
                    EggProductionSystem = DocumentLineAllocationModel.Product.EggProductionSystem,
                    EggProducerTypeCode = EggProducerTypeCode.External,
                    Supplier = Document.Supplier,
                    IsActive = true,
                    Code = eggProducerCode
                };
                var id = await EggProducerSiteService.SaveAsync(eggProducerSite);
                // Re-read by the id SaveAsync returned, so the checks below run against the stored
                // site.
                eggProducerSite = await EggProducerSiteService.FindByIdAsync(id);
            }

            if (eggProducerSite == null)
                throw new Exception("Erro interno (eggProducerSite is null)");

            // An existing code is accepted only if it is external, active, and unowned or owned by
            // this supplier.
            if (eggProducerSite.EggProducerTypeCode != EggProducerTypeCode.External)
                throw new Exception("Código já existe, interno");
            if (!eggProducerSite.IsActive)
                throw new Exception("Código já existe, inativo");


            // An existing site with no supplier is adopted by this supplier and re-read after
            // saving.
            if (eggProducerSite.SupplierId is null)
            {
                eggProducerSite.SupplierId = Document.Supplier!.Id;
                await EggProducerSiteService.SaveAsync(eggProducerSite);

                eggProducerSite = await EggProducerSiteService.FindByIdAsync(eggProducerSite.Id!.Value);
            }

            if (eggProducerSite.SupplierId is null)
                throw new Exception("Erro interno (eggProducerSite.SupplierId is null)");

            // A site owned by another supplier is refused.
            if (eggProducerSite.SupplierId != Document.Supplier!.Id)
                throw new Exception("Código já existe");

            // 2 - Check that the supplier contains it
            var supplier = await SupplierService.FindByIdAsync(Document.Supplier.Id!.Value, includes: SupplierUtil.EditIncludes);
            var exists = supplier.EggProducerSites.FirstOrDefault(x => x.Code == eggProducerCode);
            if (exists == null)
            {
                throw new Exception("Erro desconhecido");
            }

            // final validation and assignment
            Document.Supplier.EggProducerSites.Add(eggProducerSite);
            // The lot takes the code only after every check has passed.
            DocumentLineAllocationModel.Lot.EggProducerCode = eggProducerCode;
        }
        catch (Exception ex)
        {
            Snackbar.Add("Erro ao adicionar código de produtor: " + ex.Message, Severity.Error, c => c.SnackbarVariant = Variant.Filled);
        }
    }

    /// <summary>
    /// Closes with no data, so the caller gets no allocation.
    /// </summary>
    private void Cancel() => MudDialog.Close();

    // Validate on Save
    private bool Validate()
    {

        // Checks run in order and stop at the first failure, which is shown as a snackbar.
        if (DocumentLineAllocationModel is null)
        {
            Snackbar.Add("Erro interno", Severity.Error, c => c.SnackbarVariant = Variant.Filled);
            return false;
        }

        if (DocumentLineAllocationModel.UOM is null)
        {
            Snackbar.Add("Unidade inválida ou vazia", Severity.Error, c => c.SnackbarVariant = Variant.Filled);
            return false;
        }

        if (DocumentLineAllocationModel.Quantity <= 0)
        {
            Snackbar.Add("Quantidade inválida ou vazia", Severity.Error, c => c.SnackbarVariant = Variant.Filled);
            return false;
        }

        if (DocumentLineAllocationModel.Lot != null)
        {
            var result = LotValidator.ValidateAttributes(DocumentLineAllocationModel.Lot);
            if (result.IsValid == false)
            {
                Snackbar.Add(result.Reason, Severity.Error, c => c.SnackbarVariant = Variant.Filled);
                return false;
            }
        }

        // Same matching as AfterQuantityChanged, with a null id on both sides counting as equal.
        var stks = AllStockLevels
            .Where(x => x.HandlingUnit?.Id == DocumentLineAllocationModel.OriginHandlingUnit?.Id
                        && x.Lot?.Id == DocumentLineAllocationModel.Lot?.Id
                        && x.ProductPackaging?.Id == DocumentLineAllocationModel.ProductPackaging?.Id);

        if (isSourceStock)
        {

            // Uses the available amount rather than the total quantity. With 95 kg available and a
            // box factor of 10 this gives 9.5, so a quantity of 10 fails. With no selected unit
            // option, any positive quantity fails.
            decimal stockLevelQuantity = stks.Sum(x => x.Available);
            var adjusted = stockLevelQuantity / DocumentLineAllocationModel?.SelectedUomOption?.ToBaseFactor;
            if ((adjusted ?? 0) < DocumentLineAllocationModel!.Quantity)
            {
                Snackbar.Add("Não existe quantidade suficiente em stock", Severity.Error, c => c.SnackbarVariant = Variant.Filled);
                return false;
            }

        }

        return true;
    }

    /// <summary>
    /// Closes with the model's entity only after validation passes; otherwise the dialog stays open
    /// with the snackbar shown.
    /// </summary>
    private void Confirm()
    {

        if (DocumentLineAllocationModel == null || !Validate())
            return;

        var result = DocumentLineAllocationModel.GetEntity();

        MudDialog.Close(DialogResult.Ok(result));
    }

    /// <summary>
    /// The markup is built by hand; each sequence number is a fixed constant tied to its call site
    /// so Blazor's diff can match frames between renders.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudBlazor.MudDialog>(0);
        // No element receives focus when the dialog opens.
        builder.AddComponentParameter(1, "DefaultFocus", (DefaultFocus?)DefaultFocus.None);
        builder.AddAttribute(2, "TitleContent", (RenderFragment)BuildTitle);
        builder.AddAttribute(3, "DialogContent", (RenderFragment)BuildContent);
        builder.AddAttribute(4, "DialogActions", (RenderFragment)BuildActions);
        builder.CloseComponent();
    }

    /// <summary>
    /// Shows the product name, plus an ordered-quantity line only when one is set, printed with up
    /// to six decimals and a dot separator: 12.5 shows as "12.5" and 3 as "3".
    /// </summary>
    private void BuildTitle(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudText>(0);
        builder.AddComponentParameter(1, "Align", Align.Center);
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(text =>
        {
            text.AddContent(0, DocumentLine.Product.Name);
            if (DocumentLine.OrderedQuantity > 0)
            {
                text.OpenElement(1, "p");
                text.AddContent(2, "Quantidade pedida: ");
                text.AddContent(3, DocumentLine.OrderedQuantity.ToString("0.######", CultureInfo.InvariantCulture));
                text.CloseElement();
            }
        }));
        builder.CloseComponent();
    }

    private void BuildContent(RenderTreeBuilder builder)
    {
        // The body stays empty until initialization has built the model.
        if (DocumentLineAllocationModel is null)
            return;

        builder.OpenComponent<MudGrid>(0);
        builder.AddComponentParameter(1, "Spacing", 2);
        builder.AddAttribute(2, "ChildContent", (RenderFragment)BuildFields);
        builder.CloseComponent();
    }

    /// <summary>
    /// Each field gets its own fixed sequence number from 0 to 11 inside a region, so the frames
    /// stay aligned when conditional fields come and go.
    /// </summary>
    private void BuildFields(RenderTreeBuilder builder)
    {
        var model = DocumentLineAllocationModel!;
        var operationType = Document.DocumentType.OperationType;

        // The same operation types as isSourceStock; clicking this field opens the stock search
        // through ChangeStockLevel.
        if (operationType == OperationType.Outgoing || operationType == OperationType.External || operationType == OperationType.Internal)
        {
            AddItem(builder, 0, null, 12, item =>
            {
                AddLabel(item, 0, "Item Stock");
                item.OpenComponent<MudField>(1);
                item.AddComponentParameter(2, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ChangeStockLevel));
                item.AddComponentParameter(3, "readOnly", "true");
                item.AddComponentParameter(4, "Variant", Variant.Text);
                item.AddComponentParameter(5, "Adornment", Adornment.End);
                item.AddAttribute(6, "ChildContent", (RenderFragment)(field =>
                {
                    field.OpenElement(0, "div");
                    field.AddAttribute(1, "class", "d-flex justify-space-between cursor-pointer align-center");
                    field.OpenElement(2, "span");
                    field.AddContent(3, model.OriginName);
                    field.CloseElement();
                    field.AddMarkupContent(4, "<div class=\"d-flex \"><i class='fa-sharp fa-light fa-list' style=\"font-size: 20px\"></i></div>");
                    field.CloseElement();
                }));
                item.CloseComponent();
            });
        }

        AddItem(builder, 1, null, 6, item =>
        {
            AddLabel(item, 0, "Quantidade");
            item.OpenComponent<MudNumericField<decimal>>(1);
            item.AddComponentParameter(2, "onfocus", "this.select()");
            item.AddComponentParameter(3, "HideSpinButtons", true);
            // Immediate pushes each keystroke to the model, so the destination handling unit
            // follows the quantity while the user types.
            item.AddComponentParameter(4, "Immediate", true);
            item.AddComponentParameter(5, "Variant", Variant.Text);
            // Up to six decimals in invariant culture, so the decimal separator is always a dot.
            item.AddComponentParameter(6, "Format", "0.######");
            item.AddComponentParameter(7, "Culture", CultureInfo.InvariantCulture);
            item.AddComponentParameter(8, "Class", "mb-2");
            item.AddComponentParameter(9, "Value", model.Quantity);
            // Typing in this field is the one place that also runs AfterQuantityChanged.
            item.AddComponentParameter(10, "ValueChanged", EventCallback.Factory.Create<decimal>(this, value =>
            {
                model.Quantity = value;
                AfterQuantityChanged();
            }));
            item.CloseComponent();
        });

        AddItem(builder, 2, null, 6, item =>
        {
            AddLabel(item, 0, "Unidade");
            item.OpenComponent<MudSelect<UomOption>>(1);
            // Locked for source-stock documents and whenever a packaging is set, where the unit
            // comes from the chosen stock item or packaging.
            item.AddComponentParameter(2, "Disabled", isSourceStock || model.ProductPackaging is not null);
            item.AddComponentParameter(3, "FitContent", (bool?)true);
            item.AddComponentParameter(4, "Dense", true);
            item.AddComponentParameter(5, "Value", model.SelectedUomOption);
            item.AddComponentParameter(6, "ValueChanged", EventCallback.Factory.Create<UomOption>(this, value => model.SelectedUomOption = value));
            item.AddAttribute(7, "ChildContent", (RenderFragment)(options =>
            {
                foreach (var uomOption in model.UomOptions)
                {
                    options.OpenComponent<MudSelectItem<UomOption>>(0);
                    options.AddComponentParameter(1, "Value", uomOption);
                    options.AddAttribute(2, "ChildContent", (RenderFragment)(option =>
                    {
                        option.AddContent(0, uomOption.Uom.Name);
                        // Options flagged AutoPack get a pallet icon after their name.
                        if (uomOption.AutoPack)
                            option.AddMarkupContent(1, " <i class=\"ml-2 fa-sharp fa-light fa-pallet-boxes\"></i>");
                    }));
                    options.CloseComponent();
                }
            }));
            // The chosen option shows by its unit's name.
            item.AddComponentParameter(8, "ToStringFunc", new Func<UomOption, string>(o => o?.Uom.Name ?? string.Empty));
            item.CloseComponent();
        });

        // Shown only for outgoing packaged-egg products; its options come from ProductPackagings,
        // which is filled only for source-stock documents.
        if (operationType == OperationType.Outgoing && model.Product.ProductType.Code == "packagedegg")
        {
            AddItem(builder, 3, 6, 12, item =>
            {
                AddLabel(item, 0, "Caixa");
                item.OpenComponent<MudSelect<ProductPackaging>>(1);
                item.AddComponentParameter(2, "FitContent", (bool?)true);
                item.AddComponentParameter(3, "Dense", true);
                item.AddComponentParameter(4, "Value", model.ProductPackaging);
                // Choosing a packaging here changes only the packaging; the unit and quantity stay
                // as they are.
                item.AddComponentParameter(5, "ValueChanged", EventCallback.Factory.Create<ProductPackaging>(this, value => model.ProductPackaging = value));
                item.AddAttribute(6, "ChildContent", (RenderFragment)(options =>
                {
                    foreach (var productPackaging in ProductPackagings)
                        AddSelectItem(options, productPackaging, productPackaging.Name);
                }));
                item.CloseComponent();
            });
        }

        // Lot-tracked products show a locked lot select when taking from stock. Otherwise they
        // show editable lot attributes, each hidden when its requirement is Disabled and labelled
        // "required" when it is Required.
        if (model.Product.StockTrackingType.Code == "lot")
        {
            if (isSourceStock)
            {
                AddItem(builder, 4, 6, 12, item =>
                {
                    AddLabel(item, 0, "Lote");
                    item.OpenComponent<MudSelect<Core.Entities.Lot>>(1);
                    item.AddComponentParameter(2, "FitContent", (bool?)true);
                    item.AddComponentParameter(3, "Disabled", isSourceStock);
                    item.AddComponentParameter(4, "Dense", true);
                    item.AddComponentParameter(5, "Value", model.Lot);
                    item.AddComponentParameter(6, "ValueChanged", EventCallback.Factory.Create<Core.Entities.Lot>(this, value => model.Lot = value));
                    item.AddAttribute(7, "ChildContent", (RenderFragment)(options =>
                    {
                        foreach (var lot in Lots)
                            AddSelectItem(options, lot, lot.Code);
                    }));
                    item.CloseComponent();
                });
            }
            else
            {
                // Non-source documents are expected to arrive with a lot; the null-forgiving
                // access throws otherwise.
                if (model.Lot!.EggProducerCodeRequirement != PropertyRequirement.Disabled)
                {
                    AddItem(builder, 5, 6, 12, item =>
                    {
                        AddLabel(item, 0, "Código de Produtor", RequiredClass(model.Lot!.EggProducerCodeRequirement));
                        item.OpenElement(1, "div");
                        item.AddAttribute(2, "class", "d-flex");
                        item.OpenComponent<MudSelect<string>>(3);
                        item.AddComponentParameter(4, "Disabled", isSourceStock);
                        item.AddComponentParameter(5, "Dense", true);
                        item.AddComponentParameter(6, "Value", model.Lot!.EggProducerCode);
                        item.AddComponentParameter(7, "ValueChanged", EventCallback.Factory.Create<string>(this, value => model.Lot!.EggProducerCode = value));
                        item.AddAttribute(8, "ChildContent", (RenderFragment)(options =>
                        {
                            foreach (var eggProducerCode in EggProducerCodes)
                                AddSelectItem(options, eggProducerCode, eggProducerCode);
                        }));
                        item.CloseComponent();
                        item.OpenComponent<MudButton>(9);
                        // The plus button registers a new producer code through
                        // AddEggProducerSite.
                        item.AddComponentParameter(10, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, AddEggProducerSite));
                        item.AddComponentParameter(11, "Color", Color.Primary);
                        item.AddComponentParameter(12, "Style", "margin-left: 2px; height: 37px; min-width: 37px; border-radius: 0");
                        item.AddAttribute(13, "ChildContent", (RenderFragment)(button => button.AddMarkupContent(0, "<i class=\"fa-sharp fa-light fa-plus\"></i>")));
                        item.CloseComponent();
                        item.CloseElement();
                    });
                }

                if (model.Lot!.LayDateRequirement != PropertyRequirement.Disabled)
                {
                    AddItem(builder, 6, 6, 12, item =>
                    {
                        AddLabel(item, 0, "Data de Postura", RequiredClass(model.Lot!.LayDateRequirement));
                        AddDatePicker(item, 1, model.Lot!.LayDate, value => model.Lot!.LayDate = value);
                    });
                }

                if (model.Lot!.BestBeforeDateRequirement != PropertyRequirement.Disabled)
                {
                    AddItem(builder, 7, 6, 12, item =>
                    {
                        AddLabel(item, 0, "Data de Validade", RequiredClass(model.Lot!.BestBeforeDateRequirement));
                        AddDatePicker(item, 1, model.Lot!.BestBeforeDate, value => model.Lot!.BestBeforeDate = value);
                    });
                }

                if (model.Lot!.ProductionDateRequirement != PropertyRequirement.Disabled)
                {
                    AddItem(builder, 8, 6, 12, item =>
                    {
                        AddLabel(item, 0, "Data de Produção", RequiredClass(model.Lot!.ProductionDateRequirement));
                        AddDatePicker(item, 1, model.Lot!.ProductionDate, value => model.Lot!.ProductionDate = value);
                    });
                }

                AddItem(builder, 9, 6, 12, item =>
                {
                    AddLabel(item, 0, "Código Lote Fornecedor");
                    item.OpenComponent<MudTextField<string>>(1);
                    item.AddComponentParameter(2, "Variant", Variant.Text);
                    item.AddComponentParameter(3, "Disabled", isSourceStock);
                    item.AddComponentParameter(4, "Class", "mb-2");
                    item.AddComponentParameter(5, "Value", model.Lot!.SupplierLotCode);
                    item.AddComponentParameter(6, "ValueChanged", EventCallback.Factory.Create<string>(this, value => model.Lot!.SupplierLotCode = value));
                    item.CloseComponent();
                });
            }
        }

        // The origin handling unit is shown for source-stock and production documents.
        if (isSourceStock || operationType == OperationType.Production)
        {
            AddItem(builder, 10, 6, 12, item =>
            {
                AddLabel(item, 0, "Volume Origem");
                AddReadOnlyTextField(item, 1, model.OriginHandlingUnit?.HandlingUnitIdentifier);
            });
        }

        // Always shown and read-only; only AfterQuantityChanged and ChangeStockLevel set it.
        AddItem(builder, 11, 6, 12, item =>
        {
            AddLabel(item, 0, "Volume Destino");
            AddReadOnlyTextField(item, 1, model.DestinationHandlingUnit?.HandlingUnitIdentifier);
        });
    }

    /// <summary>
    /// An empty left block pushes the Cancel and Confirm buttons to the right edge.
    /// </summary>
    private void BuildActions(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "d-flex flex-grow-1 justify-content-between");
        builder.AddMarkupContent(2, "<div class=\"d-flex\"></div>");
        builder.OpenElement(3, "div");
        builder.AddAttribute(4, "class", "d-flex");
        AddButton(builder, 5, "Cancelar", Cancel);
        AddButton(builder, 6, "Confirmar", Confirm);
        builder.CloseElement();
        builder.CloseElement();
    }

    /// <summary>
    /// Only Required gets the "required" class; Optional and other values leave the label unstyled.
    /// </summary>
    private static string? RequiredClass(PropertyRequirement requirement) =>
        requirement == PropertyRequirement.Required ? "required" : null;

    /// <summary>
    /// Wraps a grid cell in a region so the caller's inner numbering can restart at 0. The xs width
    /// is always set and sm only when given, so 6 and 12 give full width on extra-small screens and
    /// half width from small upward.
    /// </summary>
    private static void AddItem(RenderTreeBuilder builder, int sequence, int? sm, int xs, RenderFragment content)
    {
        builder.OpenRegion(sequence);
        builder.OpenComponent<MudItem>(0);
        if (sm.HasValue)
            builder.AddComponentParameter(1, "sm", sm.Value);
        builder.AddComponentParameter(2, "xs", xs);
        builder.AddAttribute(3, "ChildContent", content);
        builder.CloseComponent();
        builder.CloseRegion();
    }

    /// <summary>
    /// The CSS class is added only when one is given.
    /// </summary>
    private static void AddLabel(RenderTreeBuilder builder, int sequence, string text, string? cssClass = null)
    {
        builder.OpenRegion(sequence);
        builder.OpenComponent<MudText>(0);
        if (cssClass is not null)
            builder.AddComponentParameter(1, "Class", cssClass);
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(content => content.AddContent(0, text)));
        builder.CloseComponent();
        builder.CloseRegion();
    }

    /// <summary>
    /// Called inside loops with the same sequence numbers for every item, which Blazor accepts for
    /// repeated frames in a loop.
    /// </summary>
    private static void AddSelectItem<T>(RenderTreeBuilder builder, T value, string? text)
    {
        builder.OpenComponent<MudSelectItem<T>>(0);
        builder.AddComponentParameter(1, "Value", value);
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(content => content.AddContent(0, text)));
        builder.CloseComponent();
    }

    /// <summary>
    /// An instance method because it reads isSourceStock to lock the picker, and its callback
    /// targets this component so it re-renders after a date change.
    /// </summary>
    private void AddDatePicker(RenderTreeBuilder builder, int sequence, DateTime? date, Action<DateTime?> dateChanged)
    {
        builder.OpenRegion(sequence);
        builder.OpenComponent<MudDatePicker>(0);
        builder.AddComponentParameter(1, "Variant", Variant.Text);
        builder.AddComponentParameter(2, "Disabled", isSourceStock);
        builder.AddComponentParameter(3, "DateFormat", "dd/MM/yyyy");
        builder.AddComponentParameter(4, "ShowToolbar", false);
        builder.AddComponentParameter(5, "Class", "mb-2");
        builder.AddComponentParameter(6, "Date", date);
        builder.AddComponentParameter(7, "DateChanged", EventCallback.Factory.Create<DateTime?>(this, dateChanged));
        builder.CloseComponent();
        builder.CloseRegion();
    }

    /// <summary>
    /// Displays a value that cannot be edited, with null shown as an empty field.
    /// </summary>
    private static void AddReadOnlyTextField(RenderTreeBuilder builder, int sequence, string? value)
    {
        builder.OpenRegion(sequence);
        builder.OpenComponent<MudTextField<string>>(0);
        builder.AddComponentParameter(1, "Variant", Variant.Text);
        builder.AddComponentParameter(2, "Value", value);
        builder.AddComponentParameter(3, "ReadOnly", true);
        builder.AddComponentParameter(4, "Class", "mb-2");
        builder.CloseComponent();
        builder.CloseRegion();
    }

    /// <summary>
    /// The callback receiver is this component, so Blazor re-renders it after the click handler
    /// runs.
    /// </summary>
    private void AddButton(RenderTreeBuilder builder, int sequence, string text, Action onClick)
    {
        builder.OpenRegion(sequence);
        builder.OpenComponent<MudButton>(0);
        builder.AddComponentParameter(1, "Color", Color.Primary);
        builder.AddComponentParameter(2, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, onClick));
        builder.AddAttribute(3, "ChildContent", (RenderFragment)(content => content.AddContent(0, text)));
        builder.CloseComponent();
        builder.CloseRegion();
    }
}
