/*
 * Builds the page where a terminal user picks an origin stock location and a customer for a new
 * offline shipment, then saves it and moves to its scan page. On start it loads the stock-holding
 * locations under the terminal's location, groups them by parent for the location picker and
 * preselects one. The render tree is written by hand with fixed sequence numbers, and the Confirm
 * button stays disabled until both origin and customer are set. Confirm saves through the
 * offline-shipment service, reads the saved row back by id to get its barcode and navigates to it;
 * any error shows in a snackbar and leaves the page as it was.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Enums;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Models;
using Bralebex.Server.Web.Components;
using Bralebex.Server.Web.Dialogs;
using Bralebex.Server.Web.Services;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;

namespace Bralebex.Server.Web.Pages;

/// <summary>
/// Creates an open offline shipment from its origin warehouse and customer, as DocumentNew does
/// for an outgoing document, then opens it for scanning.
/// </summary>
[Route("/offline-shipments/new")]
public class OfflineShipmentNew : ComponentBase
{
    /// <summary>
    /// Toggled on around the location load in OnInitializedAsync and off once the origin has been
    /// chosen.
    /// </summary>
    [CascadingParameter(Name = "ChangeLoaderVisibility")]
    public Action<bool> ChangeLoaderVisibility { get; set; } = null!;

    /// <summary>
    /// The header's gear button hands clicks straight to this callback, so the layout that cascades
    /// it decides what terminal settings do.
    /// </summary>
    [CascadingParameter(Name = "OnTerminalSettingsClick")]
    public required EventCallback<MouseEventArgs> OnTerminalSettingsClick { get; set; }

    /// <summary>
    /// Its LocationId is the parent filter for the origin locations, so it must be cascaded before
    /// initialization runs.
    /// </summary>
    [CascadingParameter(Name = "CurrentTerminal")]
    public required TerminalModel CurrentTerminal { get; set; }

    [Inject] private ILocationService LocationService { get; set; } = null!;
    [Inject] private IOfflineShipmentService OfflineShipmentService { get; set; } = null!;
    [Inject] private IDialogService DialogService { get; set; } = null!;
    [Inject] private ISnackbar Snackbar { get; set; } = null!;
    /// <summary>
    /// Used here only for the busy overlay while Confirm saves.
    /// </summary>
    [Inject] private LayoutService LayoutService { get; set; } = null!;
    [Inject] private NavigationManager NavigationManager { get; set; } = null!;

    /// <summary>
    /// The single model behind both fields and behind what Confirm saves; the wrapped shipment
    /// starts in Open status and lives as long as the page.
    /// </summary>
    private readonly OfflineShipmentModel offlineShipmentModel = new(new OfflineShipment { OfflineShipmentStatusCode = OfflineShipmentStatusCode.Open });

    /// <summary>
    /// Parent location mapped to its stock-holding children; it starts empty, so the render that
    /// happens before the load finishes gets an empty picker.
    /// </summary>
    private Dictionary<Location, List<Location>> OriginLocations = [];

    /// <summary>
    /// Both must be set: with the origin preselected but no customer yet, Confirm stays disabled
    /// until the search dialog returns a Customer.
    /// </summary>
    private bool CanConfirm => offlineShipmentModel.OriginLocation != null && offlineShipmentModel.Customer != null;

    protected override async Task OnInitializedAsync()
    {
        ChangeLoaderVisibility(true);
        // The stock locations under the terminal's location, grouped by parent; one that stores
        // finished products is chosen first, as for an outgoing document.
        var locations = await LocationService.GetAllAsync(null, new LocationFilter { HasStock = true, ParentId = CurrentTerminal.LocationId }, ["Parent"]);
        // Locations with no parent are dropped. Grouping by the parent's Id joins children whose
        // Parent references are separate objects with the same Id, and the first child's Parent
        // becomes the key; children A1 and A2 under parent P and B1 under Q give two keys holding
        // [A1, A2] and [B1].
        OriginLocations = locations.Where(l => l.Parent != null).GroupBy(l => l.Parent!.Id).ToDictionary(g => g.First().Parent!, g => g.ToList());
        // When no parented location exists at all this is null, which keeps Confirm disabled until
        // the user picks one; otherwise the choice is always one of the dictionary's values.
        offlineShipmentModel.OriginLocation = locations.FirstOrDefault(l => l.Parent != null && l.CanStoreFinishedProducts) ?? locations.FirstOrDefault(l => l.Parent != null);
        ChangeLoaderVisibility(false);
    }

    /// <summary>
    /// Each RenderFragment lambda below numbers its frames from 0 because a fragment is its own
    /// sequence scope; within one scope the numbers must stay constant and rising so the diff can
    /// match frames between renders.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PageTitle>(0);
        builder.AddAttribute(1, "ChildContent", (RenderFragment)(b => b.AddContent(2, "Criar Expedição Offline")));
        builder.CloseComponent();

        builder.OpenElement(3, "div");
        builder.AddAttribute(4, "style", "height: 100%; background:black; font-size: 12px");
        builder.OpenElement(5, "div");
        builder.AddAttribute(6, "class", "d-flex flex-column");
        builder.AddAttribute(7, "style", "height: 100%; width: 100%; max-width: 600px; margin: 0 auto; background:white");

        // Header
        builder.OpenElement(8, "div");
        builder.AddAttribute(9, "class", "d-flex");
        builder.AddAttribute(10, "style", "color: white; background:black");
        builder.OpenComponent<MudButton>(11);
        builder.AddComponentParameter(12, "Class", "rounded-0");
        builder.AddComponentParameter(13, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, GoBack));
        builder.AddComponentParameter(14, "Style", "width: 48px; height: 48px; min-width:0");
        builder.AddAttribute(15, "ChildContent", (RenderFragment)(b => b.AddMarkupContent(16, "<i class=\"fa-sharp fa-light fa-chevron-left\"></i>")));
        builder.CloseComponent();
        // Added as raw markup, so the text is not escaped; this only holds for a constant string
        // like this one.
        builder.AddMarkupContent(17, "<div class=\"d-flex flex-grow-1 justify-center align-center\" style=\"font-size: 11px; font-weight: bold; font-style: italic;\">Criar Expedição Offline</div>");
        builder.OpenComponent<MudButton>(18);
        builder.AddComponentParameter(19, "Class", "rounded-0");
        builder.AddComponentParameter(20, "Style", "width: 48px; height: 48px; min-width:0");
        builder.AddComponentParameter(21, "OnClick", OnTerminalSettingsClick);
        builder.AddAttribute(22, "ChildContent", (RenderFragment)(b => b.AddMarkupContent(23, "<i class=\"fa-sharp fa-light fa-gear rounded-0\"></i>")));
        builder.CloseComponent();
        builder.CloseElement();

        // Fields
        builder.OpenElement(24, "div");
        builder.AddAttribute(25, "class", "p-3 d-flex flex-column flex-grow-1");
        builder.AddAttribute(26, "style", "overflow: auto; color: #E5E7EB; background:#1F2937;");
        builder.OpenComponent<MudGrid>(27);
        builder.AddAttribute(28, "ChildContent", (RenderFragment)(grid =>
        {
            grid.OpenComponent<MudItem>(0);
            grid.AddComponentParameter(1, "xs", 12);
            grid.AddAttribute(2, "ChildContent", (RenderFragment)(item =>
            {
                item.OpenComponent<MudText>(0);
                item.AddAttribute(1, "ChildContent", (RenderFragment)(text => text.AddContent(0, "Armazem Origem")));
                item.CloseComponent();
                item.OpenComponent<LocationSelect>(2);
                item.AddComponentParameter(3, "LocationsByParent", OriginLocations);
                item.AddComponentParameter(4, "Value", offlineShipmentModel.OriginLocation);
                // The callback is created with this page as receiver, so the page re-renders after
                // a pick and the footer's Disabled value is worked out again.
                item.AddComponentParameter(5, "ValueChanged", EventCallback.Factory.Create<Location>(this, location => offlineShipmentModel.OriginLocation = location));
                item.CloseComponent();
            }));
            grid.CloseComponent();

            grid.OpenComponent<MudItem>(3);
            grid.AddComponentParameter(4, "xs", 12);
            grid.AddAttribute(5, "ChildContent", (RenderFragment)(item =>
            {
                item.OpenComponent<MudText>(0);
                item.AddAttribute(1, "ChildContent", (RenderFragment)(text => text.AddContent(0, "Cliente")));
                item.CloseComponent();
                item.OpenComponent<MudField>(2);
                // The whole field opens the customer search; before a customer is chosen the name
                // span is empty, because null content renders nothing.
                item.AddComponentParameter(3, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, SearchCustomer));
                item.AddComponentParameter(4, "Variant", Variant.Text);
                item.AddAttribute(5, "ChildContent", (RenderFragment)(field =>
                {
                    field.OpenElement(0, "div");
                    field.AddAttribute(1, "class", "d-flex justify-space-between cursor-pointer");
                    field.OpenElement(2, "span");
                    field.AddContent(3, offlineShipmentModel.Customer?.Name);
                    field.CloseElement();
                    field.AddMarkupContent(4, "<i class='fa-sharp fa-light fa-list' style=\"font-size: 20px\"></i>");
                    field.CloseElement();
                }));
                item.CloseComponent();
            }));
            grid.CloseComponent();
        }));
        builder.CloseComponent();
        builder.CloseElement();

        // Footer
        builder.OpenElement(29, "div");
        builder.AddAttribute(30, "class", "d-flex justify-end p-1");
        builder.AddAttribute(31, "style", "color: #E5E7EB; background:#1F2937;");
        builder.OpenComponent<MudButton>(32);
        builder.AddComponentParameter(33, "Color", Color.Primary);
        builder.AddComponentParameter(34, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, GoBack));
        builder.AddAttribute(35, "ChildContent", (RenderFragment)(b => b.AddContent(36, "Cancelar")));
        builder.CloseComponent();
        builder.OpenComponent<MudButton>(37);
        builder.AddComponentParameter(38, "Color", Color.Primary);
        builder.AddComponentParameter(39, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Confirm));
        // Read at each render, so it follows the model only because the callbacks above re-render
        // the page.
        builder.AddComponentParameter(40, "Disabled", !CanConfirm);
        builder.AddAttribute(41, "ChildContent", (RenderFragment)(b => b.AddContent(42, "Confirmar")));
        builder.CloseComponent();
        builder.CloseElement();

        builder.CloseElement();
        builder.CloseElement();
    }

    /// <summary>
    /// The dialog runs full screen; a cancelled dialog or a result that is not a Customer leaves
    /// any customer already chosen in place.
    /// </summary>
    private async Task SearchCustomer()
    {
        var dialog = await DialogService.ShowAsync<CustomerSearchDialog>(null, new DialogParameters<CustomerSearchDialog>(), new DialogOptions { FullScreen = true });
        if ((await dialog.Result)?.Data is Customer customer)
            offlineShipmentModel.Customer = new CustomerModel(customer);
    }

    /// <summary>
    /// Saves the shipment dated today and opens it by the barcode the server gave it.
    /// </summary>
    private async Task Confirm()
    {
        // Disposing at the end of the method closes the busy overlay even when the save throws;
        // the count in LayoutService lets this nest with other busy callers.
        using var _ = LayoutService.BeginBusy();
        try
        {
            // DateTime.Today is the local date at midnight, set just before saving so the stored
            // date is the day of confirmation.
            offlineShipmentModel.Date = DateTime.Today;
            var id = await OfflineShipmentService.SaveAsync(offlineShipmentModel.GetEntity());
            // SaveAsync yields only the id, so the row is loaded again to read the Barcode that
            // the scan route is built from.
            var offlineShipment = await OfflineShipmentService.FindByIdAsync(id);
            // forceLoad false keeps the move inside the running app instead of reloading the
            // browser page.
            NavigationManager.NavigateTo($"/scan-terminal/offline-shipments/{offlineShipment.Barcode}", false);
        }
        catch (Exception ex)
        {
            // Covers failures in the save, the reload and the navigation; the user stays on the
            // form and can confirm again.
            Snackbar.Add($"Erro: {ex.Message}", Severity.Error, c => c.SnackbarVariant = Variant.Filled);
        }
    }

    private void GoBack()
    {
        // Used by both the header back arrow and Cancel; nothing is saved.
        NavigationManager.NavigateTo("/scan-terminal/offline-shipments", false);
    }
}
