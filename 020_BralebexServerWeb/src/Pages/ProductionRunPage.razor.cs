/*
 * Blazor page for one production run, chosen by the Guid in its route. It lists the run's
 * replenishments and lets a terminal operator move stock into or out of them by scanning
 * handling-unit codes. On initialization it checks the cascaded terminal, loads the run, computes
 * its replenishment list, and then listens to document created and updated events to recompute
 * that list. Scans arrive either from the layout's TextInput event or from the Enter key in the
 * settings panel, and both go through ProcessBarcode. A code matching a unit already in a
 * replenishment line starts a return, and any other code tries to add a new unit. After each
 * successful movement the whole run is reloaded, and Dispose removes the layout subscription and
 * both event-store registrations.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Enums;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Models;
using Bralebex.Core.Services;
using Bralebex.Core.Util;
using Bralebex.Core.ValueObjects;
using Bralebex.Events.Events;
using Bralebex.Events.Interfaces;
using Bralebex.Server.Web.Components;
using Bralebex.Server.Web.Dialogs;
using Bralebex.Server.Web.Services;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using MudBlazor;
using System.Text;

namespace Bralebex.Server.Web.Pages
{
    /// <summary>
    /// The :guid constraint means only well-formed Guids reach this page, and Id is bound from that
    /// route segment.
    /// </summary>
    [Route("/ProductionRuns/{Id:guid}")]
    public class ProductionRunPage : ComponentBase, IDisposable
    {
        [Parameter]
        public Guid Id { get; set; }
        [Inject] private ProductionReplenishmentService ProductionReplenishmentService { get; set; }
        [Inject] private ITerminalService TerminalService { get; set; }
        [Inject] private ISnackbar Snackbar { get; set; }
        [Inject] private ISeriesService SeriesService { get; set; }
        [Inject] private IProductService ProductService { get; set; }
        [Inject] private IPackSpecProductService PackSpecProductService { get; set; }
        [Inject] private LayoutService LayoutService { get; set; }
        [Inject] private IInventoryService InventoryService { get; set; }
        [Inject] private IHandlingUnitService HandlingUnitService { get; set; }
        [Inject] private IEntityEventStore EntityEventStore { get; set; }
        [Inject] private IProductionRunService ProductionRunService { get; set; }
        [Inject] private IDialogService DialogService { get; set; }
        [Inject] private IJSRuntime JSRuntime { get; set; }
        [Inject] private NavigationManager NavigationManager { get; set; }
        [CascadingParameter(Name = "ChangeLoaderVisibility")] public Action<bool> ChangeLoaderVisibility { get; set; }
        [CascadingParameter(Name = "OnTerminalSettingsClick")] public required EventCallback<MouseEventArgs> OnTerminalSettingsClick { get; set; }
        [CascadingParameter(Name = "CurrentTerminal")] public required TerminalModel CurrentTerminal { get; set; }

		/// <summary>
		/// Starts as an empty model so the header's null-conditional lookups render blanks until
		/// LoadProductionRunAsync replaces it.
		/// </summary>
		ProductionRunModel productionRunModel = new ProductionRunModel();
        /// <summary>
        /// Replaced as a whole by RefreshReplenishments; ProcessBarcode searches the lines of these
        /// models for scanned codes.
        /// </summary>
        List<ProductionReplenishmentModel> replenishments = new List<ProductionReplenishmentModel>();

        bool isSettingsOpen = false;
        /// <summary>
        /// Registration tokens returned by the event store; disposing them in Dispose stops refresh
        /// callbacks. Both stay null when initialization exits early on a missing terminal or
        /// series.
        /// </summary>
        IDisposable? documentCreatedHandler;
        IDisposable? documentUpdatedHandler;
        string OperationDescription => "Leia Código do Volume";
        bool isLoading = false;
        /// <summary>
        /// Set by the reference capture in BuildRenderTree when the settings panel is rendered;
        /// HandleBarcodeKeyDown uses it to clear the entered code after a successful scan.
        /// </summary>
        SettingsComponent settingsComponent;

        #region Layout
        /// <summary>
        /// Hand-written render tree. Sequence numbers are fixed per source position, and Blazor's
        /// diff uses them to match frames between renders, so an added frame needs its own unique
        /// number rather than a renumbering of the others.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.AddMarkupContent(0, "<style>\n    .main {\n        position: relative;\n        display: flex;\n        flex-direction: column;\n        flex-grow: 1;\n        background-color: #1F2937;\n        overflow: hidden;\n    }\n</style>\n\n");
            builder.OpenComponent<PageTitle>(1);
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(content => content.AddMarkupContent(3, "Produção")));
            builder.CloseComponent();

            // While loading, only the style block and page title are emitted; the header and list
            // appear once isLoading is cleared.
            if (this.isLoading)
                return;

            builder.OpenElement(4, "div");
            builder.AddAttribute(5, "style", "height: 100%; background:black; font-size: 12px");
            builder.OpenElement(6, "div");
            builder.AddAttribute(7, "class", "d-flex flex-column");
            builder.AddAttribute(8, "style", "height: 100%; width: 100%; max-width: 600px; margin: 0 auto; background:white");

            #region Header
            builder.OpenElement(9, "div");
            builder.AddAttribute(10, "class", "d-flex");
            builder.AddAttribute(11, "Style", "color: white; background:black");

            builder.OpenElement(12, "div");
            builder.OpenComponent<MudButton>(13);
            builder.AddComponentParameter(14, "Class", "rounded-0");
            builder.AddComponentParameter(15, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, GoBack));
            builder.AddComponentParameter(16, "Style", "width: 48px; height: 48px; min-width:0");
            builder.AddAttribute(17, "ChildContent", (RenderFragment)(content => content.AddMarkupContent(18, "<i class=\"fa-sharp fa-light fa-chevron-left\"></i>")));
            builder.CloseComponent();
            builder.CloseElement();
            builder.AddMarkupContent(19, "\n\n                ");

            builder.OpenElement(20, "div");
            builder.AddAttribute(21, "class", "d-flex flex-grow-1 px-1 flex-column");
            builder.AddAttribute(22, "style", "font-size: 11px; overflow: hidden;");
            builder.AddMarkupContent(23, "<div><div style=\"text-align: center; color: white; font-weight: bold; font-style: italic;\">\n                            Produção\n                        </div></div>\n                    ");
            builder.OpenElement(24, "div");
            builder.AddAttribute(25, "style", "overflow: hidden; text-overflow: ellipsis; color: #E5E7EB;");
            builder.OpenElement(26, "div");
            builder.AddMarkupContent(27, "<i class=\"fa-sharp fa-light fa-warehouse mr-1\"></i> ");
            // Header text comes from the run's EggGrader and its packing-center location, and
            // stays blank when any link in that chain is null.
            builder.AddContent(28, productionRunModel?.EggGrader?.PackingCenterLocation?.Name);
            builder.CloseElement();
            builder.AddMarkupContent(29, "\n                        ");
            builder.OpenElement(30, "div");
            builder.AddMarkupContent(31, "<i class=\"fa-sharp fa-light fa-conveyor-belt-arm mr-1\"></i> ");
            builder.AddContent(32, productionRunModel?.EggGrader?.Name);
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(33, "\n\n                ");

            builder.OpenElement(34, "div");
            builder.OpenComponent<MudButton>(35);
            builder.AddComponentParameter(36, "Class", "rounded-0");
            builder.AddComponentParameter(37, "Style", "width: 48px; height: 48px; min-width:0");
            builder.AddComponentParameter(38, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, OnTerminalSettingsClick));
            builder.AddAttribute(39, "ChildContent", (RenderFragment)(content => content.AddMarkupContent(40, "<i class=\"fa-sharp fa-light fa-gear rounded-0\"></i>")));
            builder.CloseComponent();
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(41, "\n\n            ");
            #endregion

            #region Main
            builder.OpenElement(42, "div");
            builder.AddAttribute(43, "class", "main");
            // The settings panel is inserted ahead of the list only while isSettingsOpen. Its
            // Enter-key callback feeds the same barcode flow as the layout text input.
            if (this.isSettingsOpen)
            {
                builder.OpenComponent<SettingsComponent>(44);
                builder.AddComponentParameter(45, "OnBarcodeKeyDown", EventCallback.Factory.Create<(KeyboardEventArgs, string)>(this, HandleBarcodeKeyDown));
                builder.AddComponentParameter(46, "OnTerminalSettingsClick", EventCallback.Factory.Create<MouseEventArgs>(this, OnTerminalSettingsClick));
                // Keeps the rendered SettingsComponent instance so its BarcodeText can be reset
                // from code.
                builder.AddComponentReferenceCapture(47, component => settingsComponent = (SettingsComponent)component);
                builder.CloseComponent();
            }

            builder.OpenElement(48, "div");
            builder.AddAttribute(49, "class", "relative d-flex flex-column");
            builder.OpenElement(50, "div");
            builder.AddAttribute(51, "class", "w-100 p-2 d-flex align-center justify-center");
            builder.AddAttribute(52, "Style", $"color: {Colors.BlueGray.Lighten4}; background:{Colors.BlueGray.Darken4}; font-size: 12px");
            builder.OpenElement(53, "span");
            builder.AddMarkupContent(54, "<i class=\"fa-sharp fa-light fa-tag mr-1\"></i> ");
            builder.OpenElement(55, "span");
            // The banner always shows the fixed OperationDescription prompt.
            builder.AddContent(56, OperationDescription);
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(57, "\n\n                ");

            builder.OpenElement(58, "div");
            builder.AddAttribute(59, "class", "relative d-flex flex-column flex-grow-1");
            builder.AddAttribute(60, "style", " overflow: auto");
            builder.OpenElement(61, "div");
            builder.AddAttribute(62, "class", "p-2 d-flex flex-column flex-grow-1");
            if (productionRunModel != null)
            {
                // One ProductionReplenishmentComponent per computed replenishment, in list order;
                // the list is empty until the first load finishes.
                foreach (var replenishment in replenishments)
                {
                    builder.OpenComponent<ProductionReplenishmentComponent>(63);
                    builder.AddComponentParameter(64, "ProductionReplenishmentModel", replenishment);
                    builder.AddComponentParameter(65, "class", "mb-2");
                    builder.CloseComponent();
                }
            }
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            #endregion

            builder.CloseElement();
            builder.CloseElement();
        }
        #endregion

		#region Navigation events
		/// <summary>
		/// Navigates to the run list; used by the back button and as the exit path for every
		/// initialization or lookup error.
		/// </summary>
		void GoBack() => NavigationManager.NavigateTo("/scan-terminal/ProductionRuns/");
        #endregion

        #region Lifecycle
        protected override async Task OnInitializedAsync()
        {
            // Both the terminal and its series must be present. Otherwise the page shows an error
            // and leaves without loading or subscribing.
            if(CurrentTerminal is null)
            {
                Snackbar.Add(
                    "Erro interno: Terminal não definido",
                    Severity.Error,
                    c =>
                    {
                        c.SnackbarVariant = Variant.Filled;
                    }
                );
                GoBack();
                return;
            }

            if (CurrentTerminal.Series is null)
            {
                Snackbar.Add(
                    "Erro interno: Serie não definida",
                    Severity.Error,
                    c =>
                    {
                        c.SnackbarVariant = Variant.Filled;
                    }
                );
                GoBack();
                return;
            }

            // isLoading hides the body in BuildRenderTree while the run is fetched, and the
            // cascaded loader is shown for the same span.
            this.isLoading = true;
            ChangeLoaderVisibility(true);
            // Subscribed before the load, so a scan arriving during the load is matched against
            // whatever replenishments exist at that moment.
            LayoutService.TextInput += HandleTextInputAsync;
            await LoadProductionRunAsync(Id);
            // Event-store callbacks are marshalled onto the renderer through InvokeAsync, and the
            // returned task is discarded. RefreshReplenishmentsSafeAsync catches its own errors,
            // so a failed background refresh is only logged.
            documentCreatedHandler = EntityEventStore.RegisterHandler<EntityCreatedEvent<Document, Guid>>(evt =>
            {
                Console.WriteLine("EntityCreatedEvent<Document, Guid>");
                _ = InvokeAsync(RefreshReplenishmentsSafeAsync);
            });
            documentUpdatedHandler = EntityEventStore.RegisterHandler<EntityUpdatedEvent<Document, Guid>>(evt =>
            {
                Console.WriteLine("EntityUpdatedEvent<Document, Guid>");
                _ = InvokeAsync(RefreshReplenishmentsSafeAsync);
            });

            this.isLoading = false;
            ChangeLoaderVisibility(false);
        }
        private async Task HandleTextInputAsync(string text)
        {
            await ProcessBarcode(text);
        }
        /// <summary>
        /// If the run is not found, an error snackbar is shown and the page navigates back, leaving
        /// productionRunModel and replenishments as they were. Otherwise the model is rebuilt from
        /// the entity fetched with ProductionRunUtil.Includes, and the replenishment list is
        /// recomputed from that new model.
        /// </summary>
        protected async Task LoadProductionRunAsync(Guid id)
        {

            var productionRun = await ProductionRunService.FindByIdAsync(
                id,
                ProductionRunUtil.Includes
            );

            if (productionRun == null)
            {
                Snackbar.Add(
                    "Erro interno: Produção não encontrada",
                    Severity.Error,
                    c =>
                    {
                        c.SnackbarVariant = Variant.Filled;
                    }
                );
                this.GoBack();
                return;

            }

            productionRunModel = new ProductionRunModel(productionRun);
			await RefreshReplenishments();

            StateHasChanged();
        }
        
        /// <summary>
        /// Replenishments are derived by ProductionReplenishmentService from the current
        /// productionRunModel, so the model must be loaded first. The local list shadows the field
        /// until it is assigned.
        /// </summary>
        async Task RefreshReplenishments()
        {
            List<ProductionReplenishmentModel> replenishments = await ProductionReplenishmentService.CalculateReplenishmentsAsync(
                productionRunModel
            );
            this.replenishments = replenishments;
            StateHasChanged();
        }

        /// <summary>
        /// Wrapper for event-driven refreshes: exceptions are written to the console instead of
        /// propagating, because nothing awaits the calling task.
        /// </summary>
        private async Task RefreshReplenishmentsSafeAsync()
        {
            try
            {
                await RefreshReplenishments();
            }
            catch (Exception ex)
            {
                Console.WriteLine($"[Refresh Error] {ex}");
            }
        }

		/// <summary>
		/// Only Enter submits, matched on either Code or Key. The panel closes before processing.
		/// The entered text is cleared only when ProcessBarcode reports success, so a rejected code
		/// is left as typed.
		/// </summary>
		private async Task HandleBarcodeKeyDown((KeyboardEventArgs, string) parameters)
        {
            if (parameters.Item1.Code == "Enter" || parameters.Item1.Key == "Enter")
            {
                var text = parameters.Item2;
                CloseSettings();
                if (await ProcessBarcode(text))
                {
                    settingsComponent.BarcodeText = string.Empty;
                }
            }
        }

        /// <summary>
        /// Sets the flag that BuildRenderTree reads and requests a rerender; CloseSettings does the
        /// reverse.
        /// </summary>
        protected void OpenSettings()
        {
            this.isSettingsOpen = true;
            StateHasChanged();
        }

        protected void CloseSettings()
        {
            this.isSettingsOpen = false;
            StateHasChanged();
        }
		/// <summary>
		/// Shows an error snackbar and plays a sound through a JavaScript function named playAudio,
		/// which must exist in the page's scripts.
		/// </summary>
		protected async Task ShowCodeNotFound()
		{
			Snackbar.Add(
				"Codigo não encontrado",
				Severity.Error,
				c =>
				{
					c.SnackbarVariant = Variant.Filled;
				}
			);
			await JSRuntime.InvokeVoidAsync("playAudio", "audio/training-program-incorrect2-88735.mp3");
		}

		/// <summary>
		/// Compares the scanned text exactly, with case-sensitive string equality, against the
		/// handling-unit identifiers of every line of every replenishment; the first match in list
		/// order wins. A match returns the unit, and no match sends the text to
		/// TryLoadLocalProduct. Example: lines with units "A" and "B" send a scan of "B" to the
		/// return flow and a scan of "C" to the add flow.
		/// </summary>
		protected async Task<bool> ProcessBarcode(string barcodeText)
        {
            // Diagnostic output only: writes each candidate identifier beside the scanned text to
            // the console.
            foreach (var model in replenishments)
            {
                foreach (var line in model.Lines)
                {
                    Console.WriteLine($"Checking line: {line.StockLevel?.HandlingUnit?.HandlingUnitIdentifier} against barcode: {barcodeText}");
                }
            }
            var replenishment = replenishments
                .SelectMany(r => r.Lines)
                .Where(l => l.StockLevel?.HandlingUnit?.HandlingUnitIdentifier != null)
                .Where(l => l.StockLevel.HandlingUnit.HandlingUnitIdentifier == barcodeText)
                .FirstOrDefault();
            if (replenishment != null)
                return await ReturnReplenishment(replenishment);
            else
                return await TryLoadLocalProduct(barcodeText);
        }

        /// <summary>
        /// Return flow for a scanned unit already in a replenishment. It returns false on any
        /// rejection or cancellation, and true only after the service call and reload.
        /// </summary>
        protected async Task<bool> ReturnReplenishment(ProductionReplenishmentLineModel productionReplenishmentLine)
        {
            if (productionReplenishmentLine.StockLevel == null)
            {
                Snackbar.Add(
                    "Erro interno - stock level não encontrado",
                    Severity.Error,
                    c =>
                    {
                        c.SnackbarVariant = Variant.Filled;
                    }
                );
                return false;
            }

            var stockLevel = productionReplenishmentLine.StockLevel;
            var replenishment = productionReplenishmentLine.Parent;
            // Guards only the line at the head of its replenishment's queue. That line cannot be
            // returned while any linked supply is "active" or any linked product is "inProgress".
            // Ids with no matching entry in the model are skipped.
            if (productionReplenishmentLine == replenishment.FirstLineInQueue)
            {
                // validate if we can remove here
                foreach (var productionRunSupplyId in replenishment.ProductionRunSupplyIds)
                {
                    var supply = productionRunModel.ProductionRunSupplies.FirstOrDefault(
                        prp => prp.Id == productionRunSupplyId
                    );
                    if (supply != null && supply.ProductionRunSupplyStatus?.Code == "active")
                    {
                        Snackbar.Add(
                            $"Não é possível devolver este abastecimento: O fornecimento {supply.EggOrigin?.SupplierName} está produção",
                            Severity.Error,
                            c =>
                            {
                                c.SnackbarVariant = Variant.Filled;
                            }
                        );
                        return false;
                    }
                }
                foreach (var productionRunProductId in replenishment.ProductionRunProductIds)
                {
                    var productionRunProduct = productionRunModel.ProductionRunProducts.FirstOrDefault(
                        prp => prp.Id == productionRunProductId
                    );
                    if (productionRunProduct != null && productionRunProduct.ProductionState?.Code == "inProgress")
                    {
                        Snackbar.Add(
                            $"Não é possível devolver este abastecimento: O produto {productionRunProduct.Product?.Name} está produção",
                            Severity.Error,
                            c =>
                            {
                                c.SnackbarVariant = Variant.Filled;
                            }
                        );
                        return false;
                    }
                }
            }
            StockMovement? stockMovementResult = null;
            using (LayoutService.BeginBusy())
            {

                // The movement history for this product, lot and handling unit decides where the
                // stock came from.
                var stockHistory = await InventoryService.GetStockHistoryAsync(
                    new InventoryFilter
                    {
                        ProductIds = [stockLevel.Product.Id!.Value],
                        LotId = stockLevel.Lot?.Id,
                        HandlingUnitIds = [stockLevel.HandlingUnit.Id!.Value],
                    }
                );
                // At least two movements are required: the one at the current location and an
                // earlier one elsewhere.
                if(stockHistory.Count <= 1)
                {
                    Snackbar.Add(
                        "Erro interno - não é possível determinar o local de origem",
                        Severity.Error,
                        c =>
                        {
                            c.SnackbarVariant = Variant.Filled;
                        }
                    );
                    return false;
                }
                var lastMovement = stockHistory
                    .Last();
                // The latest movement must be at the stock level's own location; otherwise the
                // history and the stock level disagree, and nothing is moved.
                if(lastMovement is null || stockLevel.Location.Id != lastMovement.LocationId)
                {
                    Snackbar.Add(
                        "Erro interno - descrepancia de local de stock",
                        Severity.Error,
                        c =>
                        {
                            c.SnackbarVariant = Variant.Filled;
                        }
                    );
                    return false;
                }

                    // The origin is the latest outgoing movement from any other location. Example:
                    // history [Out at W, In at G] with stock at G. The last movement is at G, so
                    // the check passes, and the latest Out not at G is at W, so W becomes the
                    // return destination.
                    stockMovementResult = stockHistory
                    .LastOrDefault(
                        m =>
                            m.LocationId != stockLevel.Location.Id &&
                            m.Direction == StockMovementDirection.Out
                    );
                if (stockMovementResult is null)
                {
                    Snackbar.Add(
                        "Erro interno - não é possível determinar o local de origem",
                        Severity.Error,
                        c =>
                        {
                            c.SnackbarVariant = Variant.Filled;
                        }
                    );
                    return false;
                }
            }
            // The quantity defaults to the whole stock-level Quantity; only a head-of-queue line
            // lets the operator change it.
            var location = stockMovementResult.Location;
            var quantity = stockLevel.Quantity;
            if (productionReplenishmentLine == replenishment.FirstLineInQueue)
            {
                // Shown between the two busy scopes, so the busy state is not held while waiting
                // for input. The dialog is prefilled with Available. Its result must carry a
                // decimal, and cancel or any other data aborts the return with false.
                var dialogRef = await DialogService.ShowAsync<ProductionMovementDialog>(
                    title: null,
                    parameters: new DialogParameters<ProductionMovementDialog>
                    {
                        {x => x.Product, stockLevel.Product},
                        {x => x.OriginLocation, stockLevel.Location},
                        {x => x.DestinationLocation, location },
                        {x => x.Quantity, stockLevel.Available },
                        {x => x.Cancelable, true},
                    },
                    options: new DialogOptions
                    {
                        Position = DialogPosition.TopCenter,
                        FullWidth = true,
                    }
                );
                var result = await dialogRef.Result;
                if (result != null && result.Data is decimal newPackingCount)
                {
                    quantity = newPackingCount;
                }
                else
                {
                    return false;
                }
            }
            using (LayoutService.BeginBusy())
            {

                // Records the return to the origin location, then reloads the run so the model and
                // replenishments match the stored state before success is reported.
                await ProductionRunService.ReturnReplenishmentAsync(
                    productionRunModel.Id.Value,
                    StockLevelReference.FromStockLevel(stockLevel),
                    quantity,
                    location.Id.Value
                );
                await LoadProductionRunAsync(productionRunModel.Id.Value);
                Snackbar.Add(
                    $"Movimento de saida realizado com sucesso.",
                    Severity.Info,
                    c =>
                    {
                        c.SnackbarVariant = Variant.Filled;
                    }
                );
                return true;
            }
        }

        /// <summary>
        /// Add flow: the scanned text is treated as a handling-unit label code. An unknown label
        /// returns false without any message.
        /// </summary>
        protected async Task<bool> TryLoadLocalProduct(string barcodeText)
        {
            using (LayoutService.BeginBusy())
            {
                var handlingUnit = await HandlingUnitService.FindByLabelCodeAsync(barcodeText);
                if (handlingUnit == null)
                    return false;

                // Only levels with positive Available count. Exactly one must remain, because zero
                // or several leave no single stock level to add.
                var stockLevels = (await InventoryService.GetStockLevelsAsync(
                    new InventoryFilter { HandlingUnitIds = [handlingUnit.Id!.Value] }
                )).Where(sl => sl.Available > 0m).ToList();

                if (!stockLevels.Any()) {
                    Snackbar.Add(
                        $"Nenhum stock disponível neste volume {handlingUnit.HandlingUnitIdentifier}",
                        Severity.Error,
                        c =>
                        {
                            c.SnackbarVariant = Variant.Filled;
                        }
                    );
                    return false;
                }
                if (stockLevels.Count() > 1) {
                    Snackbar.Add(
                        $"Mais de um stock disponível neste volume: {handlingUnit.HandlingUnitIdentifier}",
                        Severity.Error,
                        c =>
                        {
                            c.SnackbarVariant = Variant.Filled;
                        }
                    );
                    return false;
                }
                var stockLevel = stockLevels.First();

                #region Add to replenishment
                // Adds the level's full Quantity, not just its Available amount, to the run's
                // replenishment.
                await ProductionRunService.AddReplenishmentAsync(
                    productionRunModel.Id.Value,
                    StockLevelReference.FromStockLevel(stockLevel),
                    stockLevel.Quantity
                );
                #endregion

                // The reload rebuilds the model and replenishment list, so the new line appears
                // and a later scan of this unit takes the return flow.
                await LoadProductionRunAsync(productionRunModel.Id.Value);
                Snackbar.Add(
                    $"Movimento de entrada realizado com sucesso.",
                    Severity.Info,
                    c =>
                    {
                        c.SnackbarVariant = Variant.Filled;
                    }
                );
                return true;
            }
        }

        #region Save
        protected async Task<Document?> Save()
        {
            try
            {
				if(productionRunModel is null)
                    return null;

                return null;
            }
            catch (Exception ex)
            {
                // Writes the exception message and stack trace to the browser console through JS
                // interop.
                await JSRuntime.InvokeVoidAsync(
                    "console.error",
                    $"[Save Error] {ex.Message}\n{ex.StackTrace}"
                );
                // Collects the message of the exception and of each inner exception, one per line,
                // for the message box.
                var sb = new StringBuilder();
                while (ex != null)
                {
                    sb.AppendLine(ex.Message);
                    ex = ex.InnerException;
                }

                await DialogService.ShowMessageBoxAsync("Erro", $"Erro: {sb}");
                return null;
            }
        }

        protected async Task SaveCurrent()
        {

            // No confirmation is shown when Save yields no document.
            var doc = await Save();
            if (doc is null)
                return;

            await DialogService.ShowMessageBoxAsync(
                "Successo",
                "Documento Atualizado!",
                "OK"
            );
        }

        #endregion
        #endregion
        /// <summary>
        /// Detaches from the layout's TextInput so scans no longer reach this page. The handler
        /// tokens are null-checked because an early exit from initialization never sets them.
        /// </summary>
        public void Dispose()
        {
            LayoutService.TextInput -= HandleTextInputAsync;
            documentCreatedHandler?.Dispose();
            documentUpdatedHandler?.Dispose();
        }
    }
}
