/*
 * Renders the home dashboard: a page title, a black header bar whose gear button forwards clicks
 * to a cascaded callback, and a grid of link cards, one per operation, each showing a count. On
 * initialization it shows the cascaded loader and awaits RefreshDataAsync, which runs seven count
 * queries at once. Each query writes its own private int field, and BuildRenderTree reads those
 * fields. While isLoading is true, only the page title is rendered. The counts come from three
 * sources: documents filtered by type and status, offline shipments in Finished status, and
 * unfinished production runs grouped by egg grader.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Reporting.Services;
using Bralebex.Server.Web.Components;
using Bralebex.Server.Web.Dialogs;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.Components.WebAssembly.Services;
using Microsoft.JSInterop;
using MudBlazor;
using System.Dynamic;

namespace Bralebex.Server.Web.Pages
{
    [Route("/")]
    public class Home : ComponentBase
    {
        [Inject]
        private ISnackbar snackbar { get; set; }
        [Inject]
        private IProductionRunService ProductionRunService { get; set; }
        [Inject]
        private IDialogService DialogService { get; set; }
        [Inject]
        private IJSRuntime JSRuntime { get; set; }
        [Inject]
        private ITerminalService terminalService { get; set; }
        [Inject]
        private IOfflineShipmentService OfflineShipmentService { get; set; }
        [Inject]
        private IDocumentStatusService DocumentStatusService { get; set; }
        [Inject]
        IDocumentTypeService DocumentTypeService { get; set; }
        [Inject]
        IDocumentService DocumentService { get; set; }
        [Inject]
        IDiagnosticsService DiagnosticsService { get; set; }
        [Inject]
        NavigationManager NavigationManager { get; set; }
        /// <summary>
        /// Supplied by an ancestor under this name. If none supplies it, it stays null, and
        /// invoking it in OnInitializedAsync throws.
        /// </summary>
        [CascadingParameter(Name = nameof(ChangeLoaderVisibility))]
        public Action<bool> ChangeLoaderVisibility { get; set; }
        [CascadingParameter(Name = nameof(OnTerminalSettingsClick))]
        public required EventCallback<MouseEventArgs> OnTerminalSettingsClick { get; set; }

        /// <summary>
        /// Set to true only while OnInitializedAsync runs. Any render in that window shows just the
        /// page title.
        /// </summary>
        private bool isLoading = false;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<PageTitle>(0);
            builder.AddAttribute(1, "ChildContent", (RenderFragment)(title => title.AddContent(2, "Home")));
            builder.CloseComponent();

            // Returning here keeps the cards hidden until loading ends; otherwise they would show
            // each count field's default of 0.
            if (isLoading)
                return;

            builder.OpenElement(3, "div");
            builder.AddAttribute(4, "style", "height: 100%; background:black; font-size: 12px");

            // Inner white column, centred and capped at 600px, inside the full-height black
            // backdrop.
            builder.OpenElement(5, "div");
            builder.AddAttribute(6, "class", "d-flex flex-column");
            builder.AddAttribute(7, "style", "height: 100%; width: 100%; max-width: 600px; margin: 0 auto; background:white");

            builder.OpenElement(8, "div");
            builder.AddAttribute(9, "class", "d-flex");
            builder.AddAttribute(10, "Style", "color: white; background:black");
            // This empty 48px spacer balances the 48px gear button on the right, so the heading
            // stays centred.
            builder.AddMarkupContent(11, "<div style=\"width: 48px;\"></div>");
            builder.AddMarkupContent(12, "<div style=\"margin: auto\"><div>Operações Disponíveis</div></div>");
            builder.OpenElement(13, "div");
            builder.OpenComponent<MudButton>(14);
            builder.AddComponentParameter(15, "Class", "rounded-0");
            builder.AddComponentParameter(16, "Style", "width: 48px; height: 48px; min-width:0");
            // The gear button invokes the cascaded settings callback; this component does no
            // settings handling of its own.
            builder.AddComponentParameter(17, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, OnTerminalSettingsClick));
            builder.AddAttribute(18, "ChildContent", (RenderFragment)(button =>
                button.AddMarkupContent(19, "<i class=\"fa-sharp fa-light fa-gear rounded-0\"></i>")));
            builder.CloseComponent();
            builder.CloseElement();
            builder.CloseElement();

            builder.OpenElement(20, "div");
            builder.AddAttribute(21, "class", "relative d-flex flex-column flex-grow-1 p-3");
            builder.AddAttribute(22, "style", "overflow: auto; color: #E5E7EB; background:#1F2937;");
            builder.OpenComponent<MudGrid>(23);
            builder.AddComponentParameter(24, "Spacing", 4);
            builder.AddAttribute(25, "ChildContent", (RenderFragment)(grid =>
            {
                // Each card takes a route, a label, an icon class and a count. The Transport card
                // shows in-transit GTs, while the "Guias de Transporte" card shows open GTs.
                grid.AddContent(26, OperationCard("Transport", "Recebimentos de Transporte", "fa-truck", numInTransitGTs));
                grid.AddContent(27, OperationCard("Documents/RM", "Recepções de Mercadoria", "fa-boxes-stacked", numRMs));
                grid.AddContent(28, OperationCard("Documents/GT", "Guias de Transporte", "fa-clipboard-list", numOpenGTs));
                grid.AddContent(29, OperationCard("Documents/MS", "Movimentos Internos", "fa-arrow-right-arrow-left", numMSs));
                grid.AddContent(30, OperationCard("ProductionRuns", "Produções", "fa-industry", numPRs));
                grid.AddContent(31, OperationCard("Documents/EX", "Expedições", "fa-square-this-way-up", numEXs));
                grid.AddContent(32, OperationCard("offline-shipments", "Expedições Offline", "fa-square-this-way-up", numOEs));
            }));
            builder.CloseComponent();
            builder.CloseElement();

            builder.CloseElement();
            builder.CloseElement();
        }

        /// <summary>
        /// Builds one grid cell: a MudItem (half width on xs and sm, a third on md) holding an
        /// unstyled MudLink to href, which wraps an OperationCardComponent. The count is captured
        /// when BuildRenderTree runs, so a card shows the field's value as of that render.
        /// </summary>
        private static RenderFragment OperationCard(string href, string name, string icon, int count) => item =>
        {
            item.OpenComponent<MudItem>(0);
            item.AddComponentParameter(1, "xs", 6);
            item.AddComponentParameter(2, "sm", 6);
            item.AddComponentParameter(3, "md", 4);
            item.AddComponentParameter(4, "Class", "d-flex flex-grow-1");
            item.AddAttribute(5, "ChildContent", (RenderFragment)(link =>
            {
                link.OpenComponent<MudLink>(6);
                link.AddComponentParameter(7, "Underline", Underline.None);
                link.AddComponentParameter(8, "Href", href);
                link.AddComponentParameter(9, "Class", "d-flex flex-grow-1");
                link.AddAttribute(10, "ChildContent", (RenderFragment)(card =>
                {
                    card.OpenComponent<OperationCardComponent>(11);
                    card.AddComponentParameter(12, "Name", name);
                    card.AddComponentParameter(13, "Icon", icon);
                    card.AddComponentParameter(14, "Count", count);
                    card.CloseComponent();
                }));
                link.CloseComponent();
            }));
            item.CloseComponent();
        };

        protected override bool ShouldRender() => base.ShouldRender();

        protected override async Task OnInitializedAsync()
        {
            isLoading = true;
            ChangeLoaderVisibility(true);
            try
            {
                await RefreshDataAsync();
            }
            finally
            {
                Console.WriteLine("Home.OnInitializedAsync - Setting IsLoading=false");
                // These lines run even if a count fails, so the loader is hidden and the cards show.
                ChangeLoaderVisibility(false);
                isLoading = false;
            }
        }

        public async Task RefreshDataAsync()
        {
            // All seven queries start before any is awaited. If one throws, Task.WhenAll faults,
            // but the others still finish and write their fields. This method calls no
            // StateHasChanged itself.
            await Task.WhenAll([
                RefreshOpenGTs(),
                RefreshInTransitGTs(),
                RefreshRMs(),
                RefreshMSs(),
                RefreshPRs(),
                RefreshEXs(),
                RefreshOEs()
            ]);
        }
        /// <summary>
        /// Counts GT documents in Open status for the "Guias de Transporte" card.
        /// </summary>
        protected async Task RefreshOpenGTs()
        {
            var docFilter = new DocumentFilter()
            {
                DocumentTypeId = DocumentType.GTId,
                DocumentStatusIds = [DocumentStatus.OpenId]
            };
            numOpenGTs = await DocumentService.GetCountAsync(docFilter);
        }
        /// <summary>
        /// Counts GT documents in InTransit status for the Transport card.
        /// </summary>
        protected async Task RefreshInTransitGTs()
        {
            var docFilter = new DocumentFilter()
            {
                DocumentTypeId = DocumentType.GTId,
                DocumentStatusIds = [DocumentStatus.InTransitId]
            };
            numInTransitGTs = await DocumentService.GetCountAsync(docFilter);
        }
        /// <summary>
        /// Counts RM documents in Open status.
        /// </summary>
        protected async Task RefreshRMs()
        {
            var docFilter = new DocumentFilter()
            {
                DocumentTypeId = DocumentType.RMId,
                DocumentStatusIds = [DocumentStatus.OpenId]
            };
            numRMs = await DocumentService.GetCountAsync(docFilter);
        }
        /// <summary>
        /// Counts MS documents in Open status.
        /// </summary>
        protected async Task RefreshMSs()
        {
            var docFilter = new DocumentFilter()
            {
                DocumentTypeId = DocumentType.MSId,
                DocumentStatusIds = [DocumentStatus.OpenId]
            };
            numMSs = await DocumentService.GetCountAsync(docFilter);
        }
        /// <summary>
        /// Counts distinct EggGraderId values among unfinished runs, not the runs themselves. For
        /// example, five runs on graders A, A, B, C, C give 3.
        /// </summary>
        protected async Task RefreshPRs()
        {
            var prs = await ProductionRunService.GetUnfinishedAsync();
            numPRs = prs
                .GroupBy(pr => pr.EggGraderId)
                .ToList()
                .Count;
        }
        /// <summary>
        /// Counts EX documents in Open status.
        /// </summary>
        protected async Task RefreshEXs()
        {
            var docFilter = new DocumentFilter()
            {
                DocumentTypeId = DocumentType.EXId,
                DocumentStatusIds = [DocumentStatus.OpenId]
            };
            numEXs = await DocumentService.GetCountAsync(docFilter);
        }
        /// <summary>
        /// Counts offline shipments whose status is Finished; no other status is included.
        /// </summary>
        protected async Task RefreshOEs()
        {
            var osFilter = new OfflineShipmentFilter
            {
                OfflineShipmentStatusCodes = [Core.Enums.OfflineShipmentStatusCode.Finished]
            };
            numOEs = await OfflineShipmentService.GetCountAsync(osFilter);
        }


        /// <summary>
        /// Each field starts at 0 and is written only by its own Refresh method.
        /// </summary>
        private int numInTransitGTs;
        private int numOpenGTs;
        private int numRMs;
        private int numEXs;
        private int numMSs;
        private int numPRs;
        private int numOEs;
    }
}
