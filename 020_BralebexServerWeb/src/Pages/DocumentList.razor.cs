/*
 * Blazor page that lists the documents of one document type, chosen by the route, in two tabs:
 * open documents and a second list filtered to today's date that leaves out draft and open ones.
 * OnInitializedAsync resolves the document type first, then loads both lists, then subscribes to
 * document and lease change events and to layout text input. Dispose drops those subscriptions.
 * Barcode text from the layout or from the settings panel goes through ProcessBarcode, which
 * either opens the matching document or shows an error snackbar. The markup is built by hand in
 * BuildRenderTree, and every event-driven reload goes back through RefreshDocuments.
 */
#nullable disable
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Models;
using Bralebex.Core.Util;
using Bralebex.Events.Events;
using Bralebex.Events.Interfaces;
using Bralebex.Server.Web.Components;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;

namespace Bralebex.Server.Web.Pages
{
    /// <summary>
    /// DocType comes from the last URL segment and must equal some document type's Code. Otherwise
    /// RefreshDocumentTypes fails in First and the page never leaves its loading state.
    /// </summary>
    [Route("/Documents/{DocType}")]
    public class DocumentList : ComponentBase, IDisposable
    {
        [Parameter]
        public string DocType { get; set; } = string.Empty;

        /// <summary>
        /// Action supplied by an ancestor component. It is called with true before the initial load
        /// and with false after it.
        /// </summary>
        [CascadingParameter(Name = "ChangeLoaderVisibility")]
        public Action<bool> ChangeLoaderVisibility { get; set; }

        /// <summary>
        /// The page does not handle this callback itself. It is forwarded unchanged to the header
        /// gear button and to the SettingsComponent.
        /// </summary>
        [CascadingParameter(Name = "OnTerminalSettingsClick")]
        public required EventCallback<MouseEventArgs> OnTerminalSettingsClick { get; set; }

        [Inject] private ISnackbar Snackbar { get; set; }

        [Inject] private NavigationManager NavigationManager { get; set; }

        [Inject] private Services.LayoutService LayoutService { get; set; }

        [Inject] private IEntityEventStore EntityEventStore { get; set; }

        [Inject] private IDocumentTypeService DocumentTypeService { get; set; }

        [Inject] private IDocumentStatusService DocumentStatusService { get; set; }

        [Inject] private IDocumentService DocumentService { get; set; }

        [Inject] private IDocumentLeaseStore DocumentLeaseStore { get; set; }
        
        [Inject] private IDialogService DialogService { get; set; }

        /// <summary>
        /// True only while OnInitializedAsync runs. During that time BuildRenderTree emits nothing
        /// but the page title.
        /// </summary>
        private bool isLoading = false;
        /// <summary>
        /// Subscription tokens returned by RegisterHandler. Dispose releases them so events stop
        /// reaching a page that has been removed.
        /// </summary>
        private IDisposable? documentChangedHandler;
        private IDisposable? documentLeaseChangedHandler;
        /// <summary>
        /// Shows "Loading" in the browser title until RefreshDocumentTypes has assigned
        /// documentType.
        /// </summary>
        private string Title => documentType?.Description ?? "Loading";
        /// <summary>
        /// Assigned by the reference capture each time the settings panel is rendered.
        /// </summary>
        private SettingsComponent? settingsComponent;
        /// <summary>
        /// Open documents, newest first, each marked IsLocked when an active lease exists for it.
        /// </summary>
        private List<DocumentModel> documents;
        /// <summary>
        /// Documents of this type whose status is neither draft nor open, filtered by today's date,
        /// newest first.
        /// </summary>
        private List<DocumentModel> previousDocuments;
        /// <summary>
        /// Declared non-null but stays null until RefreshDocumentTypes runs, so the render and
        /// create paths still check it for null.
        /// </summary>
        private DocumentType documentType = null!;
        /// <summary>
        /// Controls whether SettingsComponent is rendered above the tabs; it is toggled only
        /// through OpenSettings and CloseSettings.
        /// </summary>
        private bool isSettingsOpen;

        /// <summary>
        /// Sequence numbers are fixed literals so the Blazor diff can match each call across
        /// renders. A new call needs its own unique number rather than a shifted existing one.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // The title is emitted before the loading check, so the browser tab shows "Loading"
            // even while the body is empty.
            builder.OpenComponent<PageTitle>(0);
            builder.AddAttribute(1, "ChildContent", (RenderFragment)(title => title.AddContent(2, Title)));
            builder.CloseComponent();

            // Nothing else is rendered until loading has finished and a document type is known.
            if (isLoading || documentType == null)
            {
                return;
            }

            builder.OpenElement(3, "div");
            builder.AddAttribute(4, "style", "height: 100%; background:black; font-size: 12px");
            builder.OpenElement(5, "div");
            builder.AddAttribute(6, "class", "d-flex flex-column");
            builder.AddAttribute(7, "style", "height: 100%; width: 100%; max-width: 600px; margin: 0 auto; background:white");

            // Header
            builder.OpenElement(8, "div");
            builder.AddAttribute(9, "class", "d-flex");
            builder.AddAttribute(10, "Style", "color: white; background:black");

            builder.OpenElement(11, "div");
            builder.OpenComponent<MudButton>(12);
            builder.AddComponentParameter(13, "Class", "rounded-0");
            // The back button calls GoHome, which leaves for the terminal home path.
            builder.AddComponentParameter(14, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, GoHome));
            builder.AddComponentParameter(15, "Style", "width: 48px; height: 48px; min-width:0");
            builder.AddAttribute(16, "ChildContent", (RenderFragment)(content =>
                content.AddMarkupContent(17, "<i class=\"fa-sharp fa-light fa-chevron-left\"></i>")));
            builder.CloseComponent();
            builder.CloseElement();
            // Whitespace text nodes between the header's three cells: back button, title and
            // settings button.
            builder.AddMarkupContent(18, "\r\n                ");

            builder.OpenElement(19, "div");
            builder.AddAttribute(20, "style", "margin: auto");
            builder.OpenElement(21, "div");
            builder.AddContent(22, documentType?.Description);
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(23, "\r\n\r\n                ");

            builder.OpenElement(24, "div");
            builder.OpenComponent<MudButton>(25);
            builder.AddComponentParameter(26, "Class", "rounded-0");
            builder.AddComponentParameter(27, "Style", "width: 48px; height: 48px; min-width:0");
            // The gear button raises the cascaded OnTerminalSettingsClick instead of calling
            // OpenSettings.
            builder.AddComponentParameter(28, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, OnTerminalSettingsClick));
            builder.AddAttribute(29, "ChildContent", (RenderFragment)(content =>
                content.AddMarkupContent(30, "<i class=\"fa-sharp fa-light fa-gear rounded-0\"></i>")));
            builder.CloseComponent();
            builder.CloseElement();

            builder.CloseElement();
            builder.AddMarkupContent(31, "\r\n\r\n            ");

            // Body
            builder.OpenElement(32, "div");
            builder.AddAttribute(33, "class", "relative d-flex flex-column flex-grow-1");
            builder.AddAttribute(34, "style", "overflow: hidden");

            // When open, the settings panel sends each key press in its barcode field to
            // HandleBarcodeKeyDown, together with the text typed so far.
            if (isSettingsOpen)
            {
                builder.OpenComponent<SettingsComponent>(35);
                builder.AddComponentParameter(36, "OnBarcodeKeyDown",
                    EventCallback.Factory.Create<(KeyboardEventArgs, string)>(this, HandleBarcodeKeyDown));
                builder.AddComponentParameter(37, "OnTerminalSettingsClick",
                    EventCallback.Factory.Create<MouseEventArgs>(this, OnTerminalSettingsClick));
                // Keeps the live SettingsComponent instance in settingsComponent after each
                // render.
                builder.AddComponentReferenceCapture(38, value => settingsComponent = (SettingsComponent)value);
                builder.CloseComponent();
            }

            // The first tab panel shows open documents with a scan hint, and the second shows the
            // previousDocuments list.
            builder.OpenComponent<MudTabs>(39);
            builder.AddComponentParameter(40, "Style", "margin-bottom: 0");
            builder.AddComponentParameter(41, "Class", "relative d-flex flex-column flex-grow-1 overflow-hidden");
            builder.AddComponentParameter(42, "TabPanelsClass", "relative d-flex flex-column flex-grow-1 overflow-hidden");
            builder.AddAttribute(43, "ChildContent", (RenderFragment)(tabs =>
            {
                // Open documents
                tabs.OpenComponent<MudTabPanel>(44);
                tabs.AddComponentParameter(45, "Text", "Em Aberto");
                tabs.AddComponentParameter(46, "Class", "relative d-flex flex-column flex-grow-1");
                tabs.AddComponentParameter(47, "PanelClass", "relative d-flex flex-column flex-grow-1 overflow-hidden");
                tabs.AddAttribute(48, "ChildContent", (RenderFragment)(panel =>
                {
                    panel.OpenElement(49, "div");
                    panel.AddAttribute(50, "class", "relative d-flex flex-column");
                    panel.OpenElement(51, "div");
                    panel.AddAttribute(52, "class", "w-100 p-2 d-flex align-center justify-center");
                    // Colours come from the MudBlazor palette, interpolated as CSS colour strings.
                    panel.AddAttribute(53, "Style", $"color: {Colors.BlueGray.Lighten4}; background:{Colors.BlueGray.Darken4}; font-size: 12px");
                    panel.AddMarkupContent(54, "<span><i class=\"fa-sharp fa-light fa-tag mr-1\"></i> <span>Leia Codigo Barras do Documento</span></span>");
                    panel.CloseElement();
                    panel.CloseElement();
                    panel.AddMarkupContent(55, "\r\n\r\n                        ");

                    panel.OpenElement(56, "div");
                    panel.AddAttribute(57, "class", "relative d-flex flex-column flex-grow-1 p-3");
                    panel.AddAttribute(58, "style", "overflow: hidden; color: #E5E7EB; background:#1F2937;");

                    panel.OpenComponent<MudGrid>(59);
                    panel.AddComponentParameter(60, "Spacing", 4);
                    panel.AddComponentParameter(61, "Style", "overflow: auto");
                    panel.AddAttribute(62, "ChildContent", (RenderFragment)(grid =>
                    {
                        // The null-coalescing guard lets the grid render empty before the first
                        // load has assigned the list.
                        foreach (var document in documents ?? [])
                        {
                            grid.OpenComponent<MudItem>(63);
                            grid.AddComponentParameter(64, "xs", 12);
                            grid.AddComponentParameter(65, "sm", 6);
                            grid.AddComponentParameter(66, "md", 6);
                            grid.AddAttribute(67, "ChildContent", (RenderFragment)(item =>
                            {
                                item.OpenComponent<MudLink>(68);
                                item.AddComponentParameter(69, "Underline", Underline.None);
                                // The link is relative, for example "Documents/RM/123" for DocType
                                // "RM" and barcode "123", so it resolves against the app's base
                                // URI. ProcessBarcode and CreateDocument navigate to absolute
                                // "/scan-terminal/Documents/..." paths instead.
                                item.AddComponentParameter(70, "Href", GetDocumentLink(DocType, document.Barcode));
                                item.AddAttribute(71, "ChildContent", (RenderFragment)(link =>
                                {
                                    link.OpenComponent<DocumentCardComponent>(72);
                                    link.AddComponentParameter(73, "Document", document);
                                    link.CloseComponent();
                                }));
                                item.CloseComponent();
                            }));
                            grid.CloseComponent();
                        }
                    }));
                    panel.CloseComponent();

                    // The create button appears only for these four type codes. Pages for any
                    // other code cannot start a new document from here.
                    if (documentType?.Code is "RM" or "EX" or "GT" or "MS")
                    {
                        panel.OpenComponent<MudFab>(74);
                        panel.AddComponentParameter(75, "Color", Color.Primary);
                        // Raw SVG path markup that MudFab renders as the button icon.
                        panel.AddComponentParameter(76, "StartIcon", "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M19 13h-6v6h-2v-6H5v-2h6V5h2v6h6v2z\"/>");
                        panel.AddComponentParameter(77, "Style", "position:absolute; bottom:0;right:0; background-color: #4B5563");
                        panel.AddComponentParameter(78, "Class", "m-3");
                        panel.AddComponentParameter(79, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, CreateDocument));
                        panel.CloseComponent();
                    }

                    panel.CloseElement();
                }));
                tabs.CloseComponent();
                tabs.AddMarkupContent(80, "\r\n\r\n                    ");

                // History
                tabs.OpenComponent<MudTabPanel>(81);
                tabs.AddComponentParameter(82, "Text", "Histórico");
                tabs.AddComponentParameter(83, "Class", "relative d-flex flex-column flex-grow-1");
                tabs.AddComponentParameter(84, "PanelClass", "relative d-flex flex-column flex-grow-1");
                tabs.AddAttribute(85, "ChildContent", (RenderFragment)(panel =>
                {
                    panel.OpenElement(86, "div");
                    panel.AddAttribute(87, "class", "relative d-flex flex-column flex-grow-1 p-3");
                    panel.AddAttribute(88, "style", "overflow: hidden; color: #E5E7EB; background:#1F2937;");

                    panel.OpenComponent<MudGrid>(89);
                    panel.AddComponentParameter(90, "Spacing", 4);
                    panel.AddComponentParameter(91, "Style", "overflow: auto");
                    panel.AddAttribute(92, "ChildContent", (RenderFragment)(grid =>
                    {
                        // Same card layout as the open tab, but the history models never get
                        // IsLocked set.
                        foreach (var document in previousDocuments ?? [])
                        {
                            grid.OpenComponent<MudItem>(93);
                            grid.AddComponentParameter(94, "xs", 12);
                            grid.AddComponentParameter(95, "sm", 6);
                            grid.AddComponentParameter(96, "md", 6);
                            grid.AddAttribute(97, "ChildContent", (RenderFragment)(item =>
                            {
                                item.OpenComponent<MudLink>(98);
                                item.AddComponentParameter(99, "Underline", Underline.None);
                                item.AddComponentParameter(100, "Href", GetDocumentLink(DocType, document.Barcode));
                                item.AddAttribute(101, "ChildContent", (RenderFragment)(link =>
                                {
                                    link.OpenComponent<DocumentCardComponent>(102);
                                    link.AddComponentParameter(103, "Document", document);
                                    link.CloseComponent();
                                }));
                                item.CloseComponent();
                            }));
                            grid.CloseComponent();
                        }
                    }));
                    panel.CloseComponent();

                    panel.CloseElement();
                }));
                tabs.CloseComponent();
            }));
            builder.CloseComponent();

            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
        }

        /// <summary>
        /// Order matters: both refresh methods read documentType.Id, so the type must resolve
        /// first. Handlers are registered only after the initial load, so an early event cannot
        /// start a refresh against a null documentType.
        /// </summary>
        protected override async Task OnInitializedAsync()
        {
            isLoading = true;
            ChangeLoaderVisibility(true);
            await RefreshDocumentTypes();
            await RefreshDocuments();
            documentChangedHandler = EntityEventStore.RegisterHandler<EntityChangedEvent<Document, Guid>>(OnDocumentChanged);
            documentLeaseChangedHandler = EntityEventStore.RegisterHandler<DocumentLeaseChangedEvent>(OnDocumentLeaseChanged);
            // Text entered through the layout, such as a scanned barcode, is treated the same as a
            // barcode confirmed in the settings panel.
            LayoutService.TextInput += HandleTextInputAsync;
            isLoading = false;
            ChangeLoaderVisibility(false);
        }

        async Task HandleTextInputAsync(string text)
        {
            await ProcessBarcode(text);
        }

        /// <summary>
        /// Concatenates without encoding, so a barcode containing "/" or "?" changes the resulting
        /// path.
        /// </summary>
        private string GetDocumentLink(string docType, string barcode) => "Documents/" + docType + "/" + barcode;

        /// <summary>
        /// Loads every document type and keeps the one whose Code exactly equals DocType; the
        /// comparison is ordinal and case-sensitive. First throws InvalidOperationException when
        /// nothing matches.
        /// </summary>
        protected async Task RefreshDocumentTypes()
        {
            var documentTypes = await DocumentTypeService.GetAllAsync(search: null);

            documentType = documentTypes.First(dt => dt.Code == DocType);
        }

        /// <summary>
        /// Reloads both lists concurrently. Only forceRefresh triggers a re-render here; the
        /// initial load relies on the render that follows OnInitializedAsync.
        /// </summary>
        protected async Task RefreshDocuments(bool forceRefresh = false)
        {
            await Task.WhenAll(
                RefreshOpenDocuments(),
                RefreshPreviousDocuments()
            );

            if (forceRefresh)
            {
                StateHasChanged();
            }
        }

        /// <summary>
        /// Fetches documents of this type with the open status and all active leases, then sorts by
        /// CreatedAt descending. Each document becomes a DocumentModel, and IsLocked is set when a
        /// lease's DocumentId matches it. Example: with open documents A and B and one active lease
        /// on B, only B's model is locked.
        /// </summary>
        protected async Task RefreshOpenDocuments()
        {
            var filter = new DocumentFilter()
            {
                DocumentTypeId = documentType.Id.Value,
                DocumentStatusIds = [DocumentStatus.OpenId]
            };

            var docs = await DocumentService.GetAllAsync(search: null, filter, includes: DocumentUtil.PdaListIncludes);

            // All active leases are fetched once per refresh and matched in memory, so each
            // document costs a linear scan of the lease list.
            var documentLeases = await DocumentLeaseStore.GetActiveAsync();

            docs = [
                .. docs.OrderByDescending(d => d.CreatedAt)
            ];

            documents = [
                .. docs.Select(document => {
                var model = new DocumentModel(document);

                // Id is a nullable value, so .Value assumes every returned document already has an
                // Id.
                var docLease = documentLeases.FirstOrDefault(dl => dl.DocumentId == document.Id.Value);

                if (docLease != null)
                {
                    model.IsLocked = true;
                }

                return model;
                })
            ];
        }

        /// <summary>
        /// Uses the same type filter as the open list but excludes the draft and open statuses.
        /// DateTime.Today is local midnight, and how the Date field is matched is up to
        /// DocumentService.
        /// </summary>
        protected async Task RefreshPreviousDocuments()
        {
            var filter = new DocumentFilter()
            {
                DocumentTypeId = documentType.Id.Value,
                ExcludedDocumentStatusIds = [DocumentStatus.DraftId, DocumentStatus.OpenId],
                Date = DateTime.Today,
            };

            var docs = await DocumentService.GetAllAsync(search: null, filter, includes: DocumentUtil.PdaListIncludes);

            previousDocuments = [
                .. docs
                    .OrderByDescending(d => d.CreatedAt)
                    .Select(d => new DocumentModel(d))
            ];
        }

        /// <summary>
        /// StateHasChanged is needed because this method is not a Blazor event handler and does not
        /// trigger a render by itself.
        /// </summary>
        protected void OpenSettings()
        {
            isSettingsOpen = true;
            StateHasChanged();
        }

        /// <summary>
        /// Removes the settings panel on the next render; HandleBarcodeKeyDown calls it before
        /// processing a barcode.
        /// </summary>
        protected void CloseSettings()
        {
            isSettingsOpen = false;
            StateHasChanged();
        }

        /// <summary>
        /// Only Enter acts, recognised through either the physical key Code or the logical Key
        /// value; other keys are ignored. Settings close before the lookup, so the error snackbar
        /// or the navigation happens with the panel gone.
        /// </summary>
        private async Task HandleBarcodeKeyDown((KeyboardEventArgs args, string barcodeText) parameters)
        {
            // Handle Enter
            if (parameters.args.Code == "Enter" || parameters.args.Key == "Enter")
            {
                var barcodeText = parameters.barcodeText;

                CloseSettings();

                await ProcessBarcode(barcodeText);
            }

            await Task.CompletedTask;
        }

        /// <summary>
        /// Resolves the text through DocumentService and accepts it only when the result belongs to
        /// this page's document type. Example: on the "RM" page, a barcode whose DocumentTypeCode
        /// is "EX" gives the same "not found" snackbar as an unknown barcode.
        /// </summary>
        protected async Task ProcessBarcode(string barcodeText)
        {
            var parsedBarcode = await DocumentService.FindByBarcodeAsync(barcodeText);

            if (parsedBarcode == null || parsedBarcode.DocumentTypeCode != documentType.Code)
            {
                Snackbar.Add("Documento não encontrado", Severity.Error, c => c.SnackbarVariant = MudBlazor.Variant.Filled);
                return;
            }

            // Navigates with the Barcode returned by the lookup, not the raw scanned text.
            NavigationManager.NavigateTo($"/scan-terminal/Documents/{documentType.Code}/{parsedBarcode.Barcode}");
        }

        private void GoHome()
        {
            NavigationManager.NavigateTo("/scan-terminal");
        }

        /// <summary>
        /// The literal "new" takes the place of a barcode in the document path.
        /// </summary>
        private void CreateDocument()
        {
            if (documentType == null)
            {
                return;
            }

            NavigationManager.NavigateTo($"/scan-terminal/Documents/{documentType.Code}/{"new"}");
        }

        /// <summary>
        /// Same target as CreateDocument, with fromRF=true added as a query parameter.
        /// </summary>
        private void CreateFromRF()
        {
            if (documentType == null)
            {
                return;
            }

            NavigationManager.NavigateTo($"/scan-terminal/Documents/{documentType.Code}/{"new"}?fromRF=true");
        }

        /// <summary>
        /// Both tokens are null-checked because Dispose can run before OnInitializedAsync reaches
        /// the registrations. Removing the TextInput handler when it was never added has no effect.
        /// </summary>
        public void Dispose()
        {
            LayoutService.TextInput -= HandleTextInputAsync;
            documentChangedHandler?.Dispose();
            documentLeaseChangedHandler?.Dispose();
        }

        /// <summary>
        /// Any document change of any type reloads both lists. InvokeAsync moves the work onto the
        /// renderer's synchronisation context, because the event store may raise events on another
        /// thread.
        /// </summary>
        private void OnDocumentChanged(EntityChangedEvent<Document, Guid> evt)
        {
            _ = InvokeAsync(async () =>
            {
                await RefreshDocuments(forceRefresh: false);
                StateHasChanged();
            });
        }

        /// <summary>
        /// Same marshalling as OnDocumentChanged. Here the re-render comes from forceRefresh inside
        /// RefreshDocuments, so a lease change updates the IsLocked flags on the open cards.
        /// </summary>
        private void OnDocumentLeaseChanged(DocumentLeaseChangedEvent evt)
        {
            _ = InvokeAsync(() => RefreshDocuments(forceRefresh: true));
        }
    }
}
