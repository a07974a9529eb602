/*
 * Shows a page at /offline-shipments with two tabs of offline shipment cards. One tab holds open
 * shipments and the other holds finished ones, both loaded through the shipment service. On
 * initialisation it shows the loader and loads both lists in parallel. It then registers an
 * entity-change handler that reloads the lists and re-renders, and subscribes to layout text
 * input. Scanned text from the layout, or an Enter key press in the settings panel, goes through
 * ProcessBarcode, which either opens the matching shipment page or shows an error snackbar.
 * Dispose removes both subscriptions, and the render tree is built by hand with fixed sequence
 * numbers.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Enums;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Models;
using Bralebex.Core.Util;
using Bralebex.Events.Events;
using Bralebex.Events.Interfaces;
using Bralebex.Server.Web.Components;
using Bralebex.Server.Web.Services;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;

namespace Bralebex.Server.Web.Pages;

/// <summary>
/// Implements IDisposable so that Blazor calls Dispose when the page is removed, which detaches the
/// handlers attached in OnInitializedAsync.
/// </summary>
[Route("/offline-shipments")]
public class OfflineShipmentList : ComponentBase, IDisposable
{
    [Inject] private ISnackbar Snackbar { get; set; }
    [Inject] private NavigationManager NavigationManager { get; set; }
    /// <summary>
    /// Raises TextInput with scanned text; this page subscribes in OnInitializedAsync and
    /// unsubscribes in Dispose.
    /// </summary>
    [Inject] private LayoutService LayoutService { get; set; }
    /// <summary>
    /// Delivers entity change notifications; the handler registered here reloads both lists
    /// whenever an OfflineShipment changes.
    /// </summary>
    [Inject] private IEntityEventStore EntityEventStore { get; set; }
    [Inject] private IOfflineShipmentService OfflineShipmentService { get; set; }
    [Inject] private IDialogService DialogService { get; set; }

    /// <summary>
    /// An ancestor must supply this callback, because OnInitializedAsync invokes it directly with
    /// true before loading and false after.
    /// </summary>
    [CascadingParameter(Name = "ChangeLoaderVisibility")]
    public Action<bool> ChangeLoaderVisibility { get; set; }

    /// <summary>
    /// Passed on unchanged to both the header gear button and SettingsComponent, so the ancestor
    /// decides what a settings click does.
    /// </summary>
    [CascadingParameter(Name = "OnTerminalSettingsClick")]
    public required EventCallback<MouseEventArgs> OnTerminalSettingsClick { get; set; }

    /// <summary>
    /// True while the initial load runs; during that time BuildRenderTree emits only the page
    /// title.
    /// </summary>
    private bool isLoading;
    /// <summary>
    /// Subscription token returned by the event store; disposing it in Dispose stops change events
    /// from reloading a page that is gone.
    /// </summary>
    private IDisposable? offlineShipmentChangedHandler;

    /// <summary>
    /// Assigned by the reference capture whenever a SettingsComponent instance is rendered.
    /// </summary>
    private SettingsComponent settingsComponent;

    /// <summary>
    /// Null until the first load finishes; rendering treats null as an empty list.
    /// </summary>
    private List<OfflineShipmentModel> offlineShipments;
    private List<OfflineShipmentModel> previousOfflineShipments;

    /// <summary>
    /// Toggled by OpenSettings and CloseSettings; when true, SettingsComponent renders above the
    /// tabs.
    /// </summary>
    private bool isSettingsOpen;

    /// <summary>
    /// Sequence numbers are literal constants tied to each call site so that Blazor's diff can
    /// match frames between renders. Numbers inside the loops repeat for every item, because they
    /// identify code position rather than items.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PageTitle>(0);
        builder.AddAttribute(1, "ChildContent", (RenderFragment)(titleBuilder =>
        {
            titleBuilder.AddMarkupContent(2, "Expedições Offline");
        }));
        builder.CloseComponent();

        // Returning after the title means nothing else renders during the initial load; the
        // ancestor's loader covers that time.
        if (isLoading) return;

        // The outer black column fills the height, and the inner white column is capped at 600px
        // and centred.
        builder.OpenElement(3, "div");
        builder.AddAttribute(4, "style", "height: 100%; background:black; font-size: 12px");

        builder.OpenElement(5, "div");
        builder.AddAttribute(6, "class", "d-flex flex-column");
        builder.AddAttribute(7, "style", "height: 100%; width: 100%; max-width: 600px; margin: 0 auto; background:white");

        builder.OpenElement(8, "div");
        builder.AddAttribute(9, "class", "d-flex");
        builder.AddAttribute(10, "Style", "color: white; background:black");

        builder.OpenElement(11, "div");
        builder.OpenComponent<MudButton>(12);
        builder.AddComponentParameter(13, "Class", "rounded-0");
        // The back button leaves for /scan-terminal.
        builder.AddComponentParameter(14, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, GoHome));
        builder.AddComponentParameter(15, "Style", "width: 48px; height: 48px; min-width:0");
        builder.AddAttribute(16, "ChildContent", (RenderFragment)(buttonBuilder =>
        {
            buttonBuilder.AddMarkupContent(17, "<i class=\"fa-sharp fa-light fa-chevron-left\"></i>");
        }));
        builder.CloseComponent();
        builder.CloseElement();

        builder.AddMarkupContent(18, "\r\n                ");
        builder.AddMarkupContent(19, "<div style=\"margin: auto\"><div>Expedições Offline</div></div>\r\n\r\n                ");

        builder.OpenElement(20, "div");
        builder.OpenComponent<MudButton>(21);
        builder.AddComponentParameter(22, "Class", "rounded-0");
        builder.AddComponentParameter(23, "Style", "width: 48px; height: 48px; min-width:0");
        // The gear button only raises the cascaded callback and does not open this page's own
        // settings.
        builder.AddComponentParameter(24, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, OnTerminalSettingsClick));
        builder.AddAttribute(25, "ChildContent", (RenderFragment)(buttonBuilder =>
        {
            buttonBuilder.AddMarkupContent(26, "<i class=\"fa-sharp fa-light fa-gear rounded-0\"></i>");
        }));
        builder.CloseComponent();
        builder.CloseElement();

        builder.CloseElement();

        builder.AddMarkupContent(27, "\r\n\r\n            ");

        builder.OpenElement(28, "div");
        builder.AddAttribute(29, "class", "relative d-flex flex-column flex-grow-1");
        builder.AddAttribute(30, "style", "overflow: hidden");

        // SettingsComponent receives HandleBarcodeKeyDown, so pressing Enter inside it runs the
        // same barcode lookup as layout text input.
        if (isSettingsOpen)
        {
            builder.OpenComponent<SettingsComponent>(31);
            builder.AddComponentParameter(32, "OnBarcodeKeyDown", EventCallback.Factory.Create<(KeyboardEventArgs, string)>(this, HandleBarcodeKeyDown));
            builder.AddComponentParameter(33, "OnTerminalSettingsClick", EventCallback.Factory.Create<MouseEventArgs>(this, OnTerminalSettingsClick));
            builder.AddComponentReferenceCapture(34, value => settingsComponent = (SettingsComponent)value);
            builder.CloseComponent();
        }

        builder.OpenComponent<MudTabs>(35);
        builder.AddComponentParameter(36, "Style", "margin-bottom: 0");
        builder.AddComponentParameter(37, "Class", "relative d-flex flex-column flex-grow-1 overflow-hidden");
        builder.AddComponentParameter(38, "TabPanelsClass", "relative d-flex flex-column flex-grow-1 overflow-hidden");
        builder.AddAttribute(39, "ChildContent", (RenderFragment)(tabsBuilder =>
        {
            tabsBuilder.OpenComponent<MudTabPanel>(40);
            tabsBuilder.AddComponentParameter(41, "Text", "Em Aberto");
            tabsBuilder.AddComponentParameter(42, "Class", "relative d-flex flex-column flex-grow-1");
            tabsBuilder.AddComponentParameter(43, "PanelClass", "relative d-flex flex-column flex-grow-1 overflow-hidden");
            tabsBuilder.AddAttribute(44, "ChildContent", (RenderFragment)(panelBuilder =>
            {
                panelBuilder.OpenElement(45, "div");
                panelBuilder.AddAttribute(46, "class", "relative d-flex flex-column");
                panelBuilder.OpenElement(47, "div");
                panelBuilder.AddAttribute(48, "class", "w-100 p-2 d-flex align-center justify-center");
                panelBuilder.AddAttribute(49, "Style", $"color: {Colors.BlueGray.Lighten4}; background:{Colors.BlueGray.Darken4}; font-size: 12px");
                panelBuilder.AddMarkupContent(50, "<span><i class=\"fa-sharp fa-light fa-tag mr-1\"></i> <span>Leia Codigo Barras do Documento</span></span>");
                panelBuilder.CloseElement();
                panelBuilder.CloseElement();

                panelBuilder.AddMarkupContent(51, "\r\n\r\n                        ");

                panelBuilder.OpenElement(52, "div");
                panelBuilder.AddAttribute(53, "class", "relative d-flex flex-column flex-grow-1 p-3");
                panelBuilder.AddAttribute(54, "style", "overflow: hidden; color: #E5E7EB; background:#1F2937;");

                panelBuilder.OpenComponent<MudGrid>(55);
                panelBuilder.AddComponentParameter(56, "Spacing", 4);
                panelBuilder.AddComponentParameter(57, "Style", "overflow: auto");
                panelBuilder.AddAttribute(58, "ChildContent", (RenderFragment)(gridBuilder =>
                {
                    // The null-coalescing fallback lets the grid render before
                    // RefreshOpenOfflineShipments has assigned the list.
                    foreach (var offlineShipment in offlineShipments ?? new List<OfflineShipmentModel>())
                    {
                        gridBuilder.OpenComponent<MudItem>(59);
                        gridBuilder.AddComponentParameter(60, "xs", 12);
                        gridBuilder.AddComponentParameter(61, "sm", 6);
                        gridBuilder.AddComponentParameter(62, "md", 6);
                        gridBuilder.AddAttribute(63, "ChildContent", (RenderFragment)(itemBuilder =>
                        {
                            itemBuilder.OpenComponent<MudLink>(64);
                            itemBuilder.AddComponentParameter(65, "Underline", Underline.None);
                            // Each card is wrapped in a relative link. For example, barcode ABC
                            // gives offline-shipments/ABC, which the browser resolves against the
                            // document base URI.
                            itemBuilder.AddComponentParameter(66, "Href", GetOfflineShipmentLink(offlineShipment.Barcode));
                            itemBuilder.AddAttribute(67, "ChildContent", (RenderFragment)(linkBuilder =>
                            {
                                linkBuilder.OpenComponent<OfflineShipmentCardComponent>(68);
                                linkBuilder.AddComponentParameter(69, "OfflineShipment", offlineShipment);
                                linkBuilder.CloseComponent();
                            }));
                            itemBuilder.CloseComponent();
                        }));
                        gridBuilder.CloseComponent();
                    }
                }));
                panelBuilder.CloseComponent();

                panelBuilder.AddMarkupContent(70, "\r\n\r\n                            ");

                panelBuilder.OpenComponent<MudFab>(71);
                panelBuilder.AddComponentParameter(72, "Color", Color.Primary);
                panelBuilder.AddComponentParameter(73, "StartIcon", "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M19 13h-6v6h-2v-6H5v-2h6V5h2v6h6v2z\"/>");
                panelBuilder.AddComponentParameter(74, "Style", "position:absolute; bottom:0;right:0; background-color: #4B5563");
                panelBuilder.AddComponentParameter(75, "Class", "m-3");
                // The floating button navigates to the new-shipment route under /scan-terminal.
                panelBuilder.AddComponentParameter(76, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, CreateOfflineShipment));
                panelBuilder.CloseComponent();

                panelBuilder.CloseElement();
            }));
            tabsBuilder.CloseComponent();

            tabsBuilder.AddMarkupContent(77, "\r\n\r\n                    ");

            tabsBuilder.OpenComponent<MudTabPanel>(78);
            tabsBuilder.AddComponentParameter(79, "Text", "Histórico");
            tabsBuilder.AddComponentParameter(80, "Class", "relative d-flex flex-column flex-grow-1");
            tabsBuilder.AddComponentParameter(81, "PanelClass", "relative d-flex flex-column flex-grow-1");
            tabsBuilder.AddAttribute(82, "ChildContent", (RenderFragment)(panelBuilder =>
            {
                panelBuilder.OpenElement(83, "div");
                panelBuilder.AddAttribute(84, "class", "relative d-flex flex-column flex-grow-1 p-3");
                panelBuilder.AddAttribute(85, "style", "overflow: hidden; color: #E5E7EB; background:#1F2937;");

                panelBuilder.OpenComponent<MudGrid>(86);
                panelBuilder.AddComponentParameter(87, "Spacing", 4);
                panelBuilder.AddComponentParameter(88, "Style", "overflow: auto");
                panelBuilder.AddAttribute(89, "ChildContent", (RenderFragment)(gridBuilder =>
                {
                    // The history tab repeats the open tab's card and link layout but reads
                    // previousOfflineShipments.
                    foreach (var offlineShipment in previousOfflineShipments ?? new List<OfflineShipmentModel>())
                    {
                        gridBuilder.OpenComponent<MudItem>(90);
                        gridBuilder.AddComponentParameter(91, "xs", 12);
                        gridBuilder.AddComponentParameter(92, "sm", 6);
                        gridBuilder.AddComponentParameter(93, "md", 6);
                        gridBuilder.AddAttribute(94, "ChildContent", (RenderFragment)(itemBuilder =>
                        {
                            itemBuilder.OpenComponent<MudLink>(95);
                            itemBuilder.AddComponentParameter(96, "Underline", Underline.None);
                            itemBuilder.AddComponentParameter(97, "Href", GetOfflineShipmentLink(offlineShipment.Barcode));
                            itemBuilder.AddAttribute(98, "ChildContent", (RenderFragment)(linkBuilder =>
                            {
                                linkBuilder.OpenComponent<OfflineShipmentCardComponent>(99);
                                linkBuilder.AddComponentParameter(100, "OfflineShipment", offlineShipment);
                                linkBuilder.CloseComponent();
                            }));
                            itemBuilder.CloseComponent();
                        }));
                        gridBuilder.CloseComponent();
                    }
                }));
                panelBuilder.CloseComponent();

                panelBuilder.CloseElement();
            }));
            tabsBuilder.CloseComponent();
        }));
        builder.CloseComponent();

        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
    }

    /// <summary>
    /// Blazor renders when this method first yields at an await. Setting isLoading beforehand makes
    /// that render show only the title.
    /// </summary>
    protected override async Task OnInitializedAsync()
    {
        isLoading = true;
        ChangeLoaderVisibility.Invoke(true);
        await RefreshOfflineShipments();

        // The handler is registered only after the initial load, so a change event cannot start a
        // reload that competes with it.
        offlineShipmentChangedHandler = EntityEventStore.RegisterHandler<EntityChangedEvent<OfflineShipment, Guid>>(evt =>
        {
            // Event store callbacks may arrive off the renderer's dispatcher; InvokeAsync moves
            // the reload and StateHasChanged onto it, as Blazor requires for rendering.
            _ = InvokeAsync(async () =>
            {
                await RefreshOfflineShipments();
                StateHasChanged();
            });
        });

        // Text input is subscribed only after both lists exist, so scans arriving during the load
        // are not handled by this page.
        LayoutService.TextInput += HandleTextInputAsync;
        // Blazor re-renders when OnInitializedAsync completes, and with isLoading now false the
        // full layout appears.
        isLoading = false;
        ChangeLoaderVisibility.Invoke(false);
    }

    /// <summary>
    /// Adapts the TextInput event to ProcessBarcode so that scanner text and the settings panel
    /// share one lookup path.
    /// </summary>
    private async Task HandleTextInputAsync(string text)
    {
        await ProcessBarcode(text);
    }

    /// <summary>
    /// Shared by the card links and ProcessBarcode, so both produce the same relative route for a
    /// barcode.
    /// </summary>
    private string GetOfflineShipmentLink(string barcode)
    {
        return $"offline-shipments/{barcode}";
    }

    /// <summary>
    /// Both queries start before either is awaited, so the two service calls overlap; each one
    /// writes only its own field. Only forceRefresh triggers a render here, and the change handler
    /// renders separately after its call.
    /// </summary>
    protected async Task RefreshOfflineShipments(bool forceRefresh = false)
    {
        var openOfflineShipmentsTask = RefreshOpenOfflineShipments();
        var previousOfflineShipmentsTask = RefreshPreviousOfflineShipments();

        await Task.WhenAll(openOfflineShipmentsTask, previousOfflineShipmentsTask);

        if (forceRefresh) StateHasChanged();
    }

    /// <summary>
    /// Loads Open shipments only, newest CreatedAt first.
    /// </summary>
    protected async Task RefreshOpenOfflineShipments()
    {
        // Limits the query to Open status; these shipments populate the first tab.
        var offlineShipmentFilter = new OfflineShipmentFilter
        {
            OfflineShipmentStatusCodes =
            [
                OfflineShipmentStatusCode.Open
            ]
        };

        // Sorting by CreatedAt descending puts a shipment created later before one created
        // earlier, so the newest appear at the top of the grid.
        var pendingOfflineShipmentReceipts = (await OfflineShipmentService.GetAllAsync(null, offlineShipmentFilter, OfflineShipmentUtil.PdaListIncludes))
                                              .OrderByDescending(d => d.CreatedAt)
                                              .ToList();

        // Each entity is wrapped in OfflineShipmentModel, the type the card component takes as its
        // parameter.
        offlineShipments = pendingOfflineShipmentReceipts
                            .Select(document => new OfflineShipmentModel(document))
                            .ToList();
    }

    /// <summary>
    /// Finished shipments are the history. Any status other than Open and Finished appears on
    /// neither tab.
    /// </summary>
    protected async Task RefreshPreviousOfflineShipments()
    {
        // Limits the query to Finished status for the history tab.
        var offlineShipmentFilter = new OfflineShipmentFilter
        {
            OfflineShipmentStatusCodes =
            [
                OfflineShipmentStatusCode.Finished
            ]
        };

        var receivedOfflineShipmentReceipts = (await OfflineShipmentService.GetAllAsync(null, offlineShipmentFilter, OfflineShipmentUtil.PdaListIncludes))
                                              .OrderByDescending(d => d.CreatedAt)
                                              .Select(d => new OfflineShipmentModel(d))
                                              .ToList();

        // The field is replaced only after the query completes, so a render during the await still
        // shows the previous list.
        previousOfflineShipments = receivedOfflineShipmentReceipts;
    }

    /// <summary>
    /// Setting the flag and requesting a render makes the next BuildRenderTree include
    /// SettingsComponent.
    /// </summary>
    protected void OpenSettings()
    {
        isSettingsOpen = true;
        StateHasChanged();
    }

    /// <summary>
    /// Clearing the flag removes SettingsComponent on the next render.
    /// </summary>
    protected void CloseSettings()
    {
        isSettingsOpen = false;
        StateHasChanged();
    }

    /// <summary>
    /// Item1 is the key event and Item2 is the text from the settings panel. Checking both Code and
    /// Key accepts Enter whether it is reported as a physical key or a logical key, and any other
    /// key leaves the panel open.
    /// </summary>
    private async Task HandleBarcodeKeyDown((KeyboardEventArgs, string) parameters)
    {
        if (parameters.Item1.Code == "Enter" || parameters.Item1.Key == "Enter")
        {
            var barcode = parameters.Item2;
            // The panel closes before the lookup, so it disappears whether the barcode is found or
            // not.
            CloseSettings();
            await ProcessBarcode(barcode);
        }

        await Task.CompletedTask;
    }

    protected async Task ProcessBarcode(string barcodeText)
    {
        // Looks up the shipment by the exact scanned text; a null result means nothing matched.
        var offlineShipment = await OfflineShipmentService.FindByBarcodeAsync(barcodeText);

        if (offlineShipment is null)
        {
            // On a failed lookup the page stays where it is and only shows a filled error
            // snackbar.
            Snackbar.Add($"Documento não encontrado",
                Severity.Error,
                c => c.SnackbarVariant = Variant.Filled);

            return;
        }

        // Navigation uses the barcode stored on the found shipment rather than the raw input, so
        // the route matches the card links.
        NavigationManager.NavigateTo(GetOfflineShipmentLink(offlineShipment.Barcode));
    }

    private void GoHome()
    {
        NavigationManager.NavigateTo("/scan-terminal");
    }

    private void CreateOfflineShipment()
    {
        NavigationManager.NavigateTo("/scan-terminal/offline-shipments/new");
    }

    /// <summary>
    /// Unsubscribing from LayoutService stops it from calling into this page after removal. The
    /// null-conditional operator covers the case where initialisation ended before the handler was
    /// registered.
    /// </summary>
    public void Dispose()
    {
        LayoutService.TextInput -= HandleTextInputAsync;
        offlineShipmentChangedHandler?.Dispose();
    }
}
