/*
 * Renders a transport-receiving screen with a back button to the scan terminal and two tiles, one
 * opening a barcode dialog and one opening an integration dialog. Each tile's click handler shows
 * its dialog through MudBlazor's dialog service and waits until the dialog closes. A style block
 * sets the background, text colour and card padding for MudPaper and card content on this page.
 * Initialization switches the shared loader on and straight back off without loading anything.
 */
namespace Bralebex.Server.Web.Pages;

using Core.Entities;
using Core.Interfaces;
using Bralebex.Server.Web.Dialogs;
using Bralebex.Server.Web.Services;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using MudBlazor;
using System.Net.Http;

[Route("/Transport")]
public class Transport : ComponentBase
{
    /// <summary>
    /// Set and cleared inside OnInitializedAsync before any await, so every render sees it false
    /// and draws the full layout.
    /// </summary>
    private bool isLoading;
    [CascadingParameter(Name = "ChangeLoaderVisibility")] public Action<bool> ChangeLoaderVisibility { get; set; } = default!;

    [Inject] private IJSRuntime JSRuntime { get; set; } = default!;
    [Inject] private IDocumentStatusService DocumentStatusService { get; set; } = default!;
    [Inject] private IDocumentTypeService DocumentTypeService { get; set; } = default!;
    [Inject] private IDocumentService DocumentService { get; set; } = default!;
    [Inject] private IDialogService DialogService { get; set; } = default!;
    [Inject] private NavigationManager NavigationManager { get; set; } = default!;

    /// <summary>
    /// The style block is emitted before the loading check, so it stays in the tree even when
    /// rendering stops early.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PageTitle>(0);
        builder.AddAttribute(1, "ChildContent", (RenderFragment)(title => title.AddContent(2, "Home")));
        builder.CloseComponent();

        builder.AddMarkupContent(3, "\r\n\r\n\r\n");
        builder.AddMarkupContent(4, "<style>\r\n    .mud-paper {\r\n        background: #374151;\r\n        color: #e5e7eb;\r\n    }\r\n\r\n    .mud-card-content {\r\n        padding: 10px;\r\n        font-size: 1rem;\r\n    }\r\n\r\n</style>");

        if (isLoading)
        {
            return;
        }

        builder.OpenElement(5, "div");
        builder.AddAttribute(6, "style", "height: 100%; background:black; font-size: 12px");

        builder.OpenElement(7, "div");
        builder.AddAttribute(8, "class", "d-flex flex-column");
        builder.AddAttribute(9, "style", "height: 100%; width: 100%; max-width: 600px; margin: 0 auto; background:white");

        // Header bar
        builder.OpenElement(10, "div");
        builder.AddAttribute(11, "class", "p-1 d-flex");
        builder.AddAttribute(12, "Style", "color: white; background:black");

        builder.OpenElement(13, "div");
        builder.OpenComponent<MudLink>(14);
        builder.AddComponentParameter(15, "Class", "px-4 py-3 d-block mr-2");
        // The back link has no Href and navigates only through this click callback.
        builder.AddComponentParameter(16, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, GoHome));
        builder.AddComponentParameter(17, "Style", "background: #4B5563; color: #E5E7EB !important");
        builder.AddAttribute(18, "ChildContent", (RenderFragment)(link =>
            link.AddMarkupContent(19, "<i class=\"fa-sharp fa-light fa-chevron-left\"></i>")));
        builder.CloseComponent();
        builder.CloseElement();

        builder.AddMarkupContent(20, "\r\n                ");
        builder.AddMarkupContent(21, "<div style=\"margin: auto\"><div style=\"margin-left: -40px\">Recebimento de Transporte</div></div>\r\n\r\n                <div></div>");
        builder.CloseElement();

        builder.AddMarkupContent(22, "\r\n            ");

        // Body
        builder.OpenElement(23, "div");
        builder.AddAttribute(24, "class", "relative d-flex flex-column flex-grow-1 p-4");
        builder.AddAttribute(25, "style", "overflow: hidden; color: #E5E7EB; background:#1F2937;");

        // Two MudItem tiles on MudBlazor's 12-column grid: xs 12 gives each tile a full row on the
        // smallest screens, while sm and md 6 place the two tiles side by side.
        builder.OpenComponent<MudGrid>(26);
        builder.AddComponentParameter(27, "Spacing", 5);
        builder.AddAttribute(28, "ChildContent", (RenderFragment)(grid =>
        {
            // Barcode tile
            grid.OpenComponent<MudItem>(29);
            grid.AddComponentParameter(30, "xs", 12);
            grid.AddComponentParameter(31, "sm", 6);
            grid.AddComponentParameter(32, "md", 6);
            grid.AddAttribute(33, "ChildContent", (RenderFragment)(item =>
            {
                item.OpenComponent<MudLink>(34);
                item.AddComponentParameter(35, "Underline", Underline.None);
                // No Href is set, so the tile acts only through this click callback.
                item.AddComponentParameter(36, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, ShowBarcodeDialog));
                item.AddAttribute(37, "ChildContent", (RenderFragment)(link =>
                {
                    link.OpenComponent<MudCard>(38);
                    link.AddComponentParameter(39, "Elevation", 0);
                    link.AddAttribute(40, "ChildContent", (RenderFragment)(card =>
                    {
                        card.OpenComponent<MudCardContent>(41);
                        card.AddComponentParameter(42, "Class", "d-flex justify-center");
                        card.AddAttribute(43, "ChildContent", (RenderFragment)(content =>
                            content.AddMarkupContent(44, "<div class=\"d-flex justify-center\"><p style=\"font-size: 8vw; margin: 0\"><i class=\"fa-sharp fa-light fa-barcode\"></i></p></div>")));
                        card.CloseComponent();
                    }));
                    link.CloseComponent();
                }));
                item.CloseComponent();
            }));
            grid.CloseComponent();

            grid.AddMarkupContent(45, "\r\n\r\n                    ");

            // Integration tile
            grid.OpenComponent<MudItem>(46);
            grid.AddComponentParameter(47, "xs", 12);
            grid.AddComponentParameter(48, "sm", 6);
            grid.AddComponentParameter(49, "md", 6);
            grid.AddAttribute(50, "ChildContent", (RenderFragment)(item =>
            {
                item.OpenComponent<MudLink>(51);
                item.AddComponentParameter(52, "Underline", Underline.None);
                item.AddComponentParameter(53, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, ShowIntegrationDialog));
                item.AddAttribute(54, "ChildContent", (RenderFragment)(link =>
                {
                    link.OpenComponent<MudCard>(55);
                    link.AddComponentParameter(56, "Elevation", 0);
                    link.AddAttribute(57, "ChildContent", (RenderFragment)(card =>
                    {
                        card.OpenComponent<MudCardContent>(58);
                        card.AddComponentParameter(59, "Class", "d-flex justify-center");
                        card.AddAttribute(60, "ChildContent", (RenderFragment)(content =>
                            content.AddMarkupContent(61, "<div class=\"d-flex justify-center\"><p style=\"font-size: 8vw; margin: 0\"><i class=\"fa-sharp fa-light fa-qrcode\"></i></p></div>")));
                        card.CloseComponent();
                    }));
                    link.CloseComponent();
                }));
                item.CloseComponent();
            }));
            grid.CloseComponent();
        }));
        builder.CloseComponent();

        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
    }

    /// <summary>
    /// Runs synchronously: the loader is hidden right after being shown, and the awaited completed
    /// task only satisfies the async signature.
    /// </summary>
    protected override async Task OnInitializedAsync()
    {
        isLoading = true;

        ChangeLoaderVisibility(true);
        ChangeLoaderVisibility(false);

        isLoading = false;
        
        await Task.CompletedTask;
    }

    protected async Task ShowBarcodeDialog()
    {
        // BackdropClick false keeps the dialog open when the user clicks outside it, and FullWidth
        // stretches it to the dialog's maximum width.
        var options = new DialogOptions
        {
            Position = DialogPosition.Center,
            BackdropClick = false,
            NoHeader = false,
            FullWidth = true
        };

        // The inner await returns the dialog reference once it is shown and the outer one awaits
        // its Result, so this handler finishes only after the dialog closes; the result value is
        // discarded. No title and no parameters are passed.
        await (await DialogService.ShowAsync<DocumentBarcodeDialog>(
            title: null,
            parameters: [],
            options: options
        )).Result;
    }
    /// <summary>
    /// Same options and flow as ShowBarcodeDialog but for the integration dialog; each call builds
    /// its own options object.
    /// </summary>
    protected async Task ShowIntegrationDialog()
    {
        DialogOptions options = new()
        {
            Position = DialogPosition.Center,
            BackdropClick = false,
            NoHeader = false,
            FullWidth = true
        };

        await (await DialogService.ShowAsync<DocumentIntegrationDialog>(
            title: null,
            parameters: [],
            options: options
        )).Result;
    }

    /// <summary>
    /// Same navigation as the production runs page: no full reload, and a history entry is added so
    /// back returns here.
    /// </summary>
    private void GoHome()
    {
        NavigationManager.NavigateTo(
            uri: "/scan-terminal",
            forceLoad: false,
            replace: false);
    }
}
