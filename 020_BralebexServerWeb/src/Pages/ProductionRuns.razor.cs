/*
 * Lists unfinished production runs as cards, each linking to that run's own page, under a header
 * with a back button to the scan terminal and a settings button. On initialization the page shows
 * the shared loader and fetches the runs through the production run service. It then subscribes to
 * change events for ProductionRun entities, so any change refetches the list and re-renders the
 * page. While the first fetch runs, only the page title is rendered. The settings panel and its
 * barcode key handler are drawn only while isSettingsOpen is set, and Dispose ends the change
 * subscription.
 */
namespace Bralebex.Server.Web.Pages;

using Core.Entities;
using Core.Interfaces;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using Bralebex.Server.Web.Components;
using Bralebex.Server.Web.Dialogs;
using Bralebex.Events.Events;
using Bralebex.Events.Interfaces;
using Microsoft.AspNetCore.Components.Forms;
using System.Net.Http;

[Route("/ProductionRuns")]
public class ProductionRuns : ComponentBase, IDisposable
{
    /// <summary>
    /// True only during the first load in OnInitializedAsync; BuildRenderTree stops after the page
    /// title while it is set.
    /// </summary>
    private bool isLoading;
    /// <summary>
    /// Subscription returned by RegisterHandler, kept so Dispose can end the refresh callbacks.
    /// </summary>
    private IDisposable? productionRunChangedHandler;
    private SettingsComponent? settingsComponent;
    /// <summary>
    /// Null until the first refresh completes; rendering treats null as an empty list.
    /// </summary>
    private List<ProductionRun>? productionRuns;
    private bool isSettingsOpen;

    [CascadingParameter(Name = "ChangeLoaderVisibility")] public Action<bool> ChangeLoaderVisibility { get; set; } = default!;
    /// <summary>
    /// Supplied by an ancestor; the same callback is forwarded both to the header gear button and
    /// to the settings panel.
    /// </summary>
    [CascadingParameter(Name = "OnTerminalSettingsClick")] public required EventCallback<MouseEventArgs> OnTerminalSettingsClick { get; set; }

    [Inject] private ISnackbar Snackbar { get; set; } = default!;
    [Inject] private NavigationManager NavigationManager { get; set; } = default!;
    [Inject] private IEntityEventStore EntityEventStore { get; set; } = default!;
    [Inject] private IProductionRunService ProductionRunService { get; set; } = default!;
    [Inject] private IDialogService DialogService { get; set; } = default!;

    /// <summary>
    /// Sequence numbers are fixed per source position rather than per item, so the diff can match
    /// frames across renders; the loop below reuses 49 to 59 for every run.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PageTitle>(0);
        builder.AddAttribute(1, "ChildContent", (RenderFragment)(title => title.AddMarkupContent(2, "Produções")));
        builder.CloseComponent();

        // Returning here leaves only the title in the tree; the rest appears on the render after
        // OnInitializedAsync clears the flag.
        if (isLoading)
        {
            return;
        }

        builder.OpenElement(3, "div");
        builder.AddAttribute(4, "style", "height: 100%; background:black; font-size: 12px");

        builder.OpenElement(5, "div");
        builder.AddAttribute(6, "class", "d-flex flex-column");
        builder.AddAttribute(7, "style", "height: 100%; width: 100%; max-width: 600px; margin: 0 auto; background:white");

        // Header bar
        builder.OpenElement(8, "div");
        builder.AddAttribute(9, "class", "d-flex");
        builder.AddAttribute(10, "Style", "color: white; background:black");

        builder.OpenElement(11, "div");
        builder.OpenComponent<MudButton>(12);
        builder.AddComponentParameter(13, "Class", "rounded-0");
        builder.AddComponentParameter(14, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, GoHome));
        builder.AddComponentParameter(15, "Style", "width: 48px; height: 48px; min-width:0");
        builder.AddAttribute(16, "ChildContent", (RenderFragment)(button =>
            button.AddMarkupContent(17, "<i class=\"fa-sharp fa-light fa-chevron-left\"></i>")));
        builder.CloseComponent();
        builder.CloseElement();

        builder.AddMarkupContent(18, "\r\n                ");
        builder.AddMarkupContent(19, "<div style=\"margin: auto\"><div>Produções</div></div>\r\n\r\n                ");

        builder.OpenElement(20, "div");
        builder.OpenComponent<MudButton>(21);
        builder.AddComponentParameter(22, "Class", "rounded-0");
        builder.AddComponentParameter(23, "Style", "width: 48px; height: 48px; min-width:0");
        builder.AddComponentParameter(24, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, OnTerminalSettingsClick));
        builder.AddAttribute(25, "ChildContent", (RenderFragment)(button =>
            button.AddMarkupContent(26, "<i class=\"fa-sharp fa-light fa-gear rounded-0\"></i>")));
        builder.CloseComponent();
        builder.CloseElement();

        builder.CloseElement();

        builder.AddMarkupContent(27, "\r\n\r\n            ");

        // Body
        builder.OpenElement(28, "div");
        builder.AddAttribute(29, "class", "relative d-flex flex-column flex-grow-1");
        builder.AddAttribute(30, "style", "overflow: hidden");

        if (isSettingsOpen)
        {
            // Rendered only while isSettingsOpen is set; OpenSettings and CloseSettings toggle it
            // and call StateHasChanged so the change shows even outside an event handler.
            builder.OpenComponent<SettingsComponent>(31);
            builder.AddComponentParameter(32, "OnBarcodeKeyDown", EventCallback.Factory.Create<(KeyboardEventArgs, string)>(this, HandleBarcodeKeyDown));
            builder.AddComponentParameter(33, "OnTerminalSettingsClick", EventCallback.Factory.Create<MouseEventArgs>(this, OnTerminalSettingsClick));
            // Holds the rendered panel instance; it is refreshed each time the panel renders and
            // is not cleared when the panel closes.
            builder.AddComponentReferenceCapture(34, value => settingsComponent = (SettingsComponent)value);
            builder.CloseComponent();
        }

        builder.OpenElement(35, "div");
        builder.AddAttribute(36, "class", "relative d-flex flex-column");
        builder.OpenElement(37, "div");
        builder.AddAttribute(38, "class", "w-100 p-2 d-flex align-center justify-center");
        builder.AddAttribute(39, "Style", $"color: {Colors.BlueGray.Lighten4}; background:{Colors.BlueGray.Darken4}; font-size: 12px");
        builder.AddMarkupContent(40, "<span><i class=\"fa-sharp fa-light fa-tag mr-1\"></i> <span>Leia Codigo Barras da Produção</span></span>");
        builder.CloseElement();
        builder.CloseElement();

        builder.AddMarkupContent(41, "\r\n\r\n                ");

        builder.OpenElement(42, "div");
        builder.AddAttribute(43, "class", "relative d-flex flex-column flex-grow-1 p-3");
        builder.AddAttribute(44, "style", "overflow: hidden; color: #E5E7EB; background:#1F2937;");

        builder.OpenComponent<MudGrid>(45);
        builder.AddComponentParameter(46, "Spacing", 4);
        builder.AddComponentParameter(47, "Style", "overflow: auto");
        builder.AddAttribute(48, "ChildContent", (RenderFragment)(grid =>
        {
            foreach (ProductionRun productionRun in productionRuns ?? new List<ProductionRun>())
            {
                grid.OpenComponent<MudItem>(49);
                grid.AddComponentParameter(50, "xs", 12);
                grid.AddComponentParameter(51, "sm", 6);
                grid.AddComponentParameter(52, "md", 6);
                grid.AddAttribute(53, "ChildContent", (RenderFragment)(item =>
                {
                    item.OpenComponent<MudLink>(54);
                    item.AddComponentParameter(55, "Underline", Underline.None);
                    // Every listed run must have an Id; a null Id throws here during rendering.
                    item.AddComponentParameter(56, "Href", GetProductionRunLink(productionRun.Id!.Value));
                    item.AddAttribute(57, "ChildContent", (RenderFragment)(link =>
                    {
                        link.OpenComponent<ProductionRunCardComponent>(58);
                        link.AddComponentParameter(59, "ProductionRun", productionRun);
                        link.CloseComponent();
                    }));
                    item.CloseComponent();
                }));
                grid.CloseComponent();
            }
        }));
        builder.CloseComponent();

        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
    }

    protected override async Task OnInitializedAsync()
    {
        isLoading = true;

        // The loader and the isLoading flag are set before the awaited fetch because Blazor
        // renders once while that await is pending.
        ChangeLoaderVisibility(true);
        await RefreshProductionRuns();

        // Registered only after the first fetch finishes, so a change during that fetch cannot
        // start a second refresh alongside it. The event callback may arrive off the renderer's
        // context, so InvokeAsync runs the refetch and StateHasChanged on it.
        productionRunChangedHandler = EntityEventStore.RegisterHandler<EntityChangedEvent<ProductionRun, Guid>>(evt =>
        {
            InvokeAsync(async () =>
            {
                await RefreshProductionRuns();
                StateHasChanged();
            });
        });
        isLoading = false;
        ChangeLoaderVisibility(false);
    }

    /// <summary>
    /// Relative link, so it resolves against the app base URI; a run with Id X yields
    /// ProductionRuns/X.
    /// </summary>
    private string GetProductionRunLink(Guid productionRunId)
    {
        return $"ProductionRuns/{productionRunId}";
    }

    protected async Task RefreshProductionRuns()
    {
        // The three strings name navigation members of ProductionRun; the middle one is the nested
        // path EggGrader.PackingCenterLocation, built with nameof so it follows renames.
        List<ProductionRun> productionRunTemp = await ProductionRunService.GetUnfinishedAsync(
            [
            nameof(ProductionRun.EggGrader),
            $"{nameof(ProductionRun.EggGrader)}.{nameof(EggGrader.PackingCenterLocation)}",
            nameof(ProductionRun.ProductionRunStatus),
        ]);
        // Copies the result into a new list and swaps the field in a single assignment, so a
        // render already enumerating the old list is not affected.
        productionRuns = [.. productionRunTemp];
    }

    protected void OpenSettings()
    {
        isSettingsOpen = true;
        StateHasChanged();
    }

    protected void CloseSettings()
    {
        isSettingsOpen = false;
        StateHasChanged();
    }

    private async Task HandleBarcodeKeyDown((KeyboardEventArgs, string) parameters)
    {
        var keyboardEventArgs = parameters.Item1;

        // Tests both Code and Key because a keyboard or scanner may set only one of them; any
        // other key leaves the panel open and shows nothing.
        if (keyboardEventArgs.Code == "Enter" || keyboardEventArgs.Key == "Enter")
        {
            CloseSettings();
            Snackbar.Add("Não implementado", Severity.Info, config => config.SnackbarVariant = Variant.Filled);
        }

        await Task.CompletedTask;
    }

    /// <summary>
    /// Client-side navigation: forceLoad false avoids a full page reload, and replace false pushes
    /// a history entry so the browser back button returns here.
    /// </summary>
    private void GoHome()
    {
        NavigationManager.NavigateTo(
            uri: "/scan-terminal",
            forceLoad: false,
            replace: false);
    }

    public void Dispose()
    {
        // Ends the subscription taken in OnInitializedAsync so later ProductionRun changes stop
        // triggering refreshes here; the null check covers disposal before that registration ran.
        productionRunChangedHandler?.Dispose();
    }
}
