/*
 * Builds, in C# rather than Razor markup, a MudBlazor dialog with three tabs for editing one
 * terminal: its root location, the printer, report and copy count for each of three label kinds,
 * and a grid of printer and report choices per document type. OnInitializedAsync loads all lookup
 * lists in parallel, then registers entity event handlers, and only then calls LoadTerminalAsync.
 * That order matters because LoadTerminalAsync matches the stored ids and printer names against
 * the loaded lists. The dialog body stays empty until TerminalModel is assigned. Edits go straight
 * into TerminalModel, its rules and the Selected*TerminalPrinter fields, and Confirm turns the
 * selections into terminal id and printer name pairs and saves the entity.
 */
using System.Linq.Expressions;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Models;
using Bralebex.Core.Util;
using Bralebex.Events.Events;
using Bralebex.Events.Interfaces;
using Bralebex.Reporting.Interfaces;
using Bralebex.Server.Web.Components;
using Bralebex.Server.Web.Services;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using MudExtensions.Enums;

namespace Bralebex.Server.Web.Dialogs
{
    public class TerminalSettingsDialog : ComponentBase, IDisposable
    {
        /// <summary>
        /// Subscriptions returned by EntityEventStore.RegisterHandler in OnInitializedAsync. They
        /// are kept so Dispose can detach them and events stop reaching the dialog once it is gone.
        /// </summary>
        private IDisposable? terminalsChangedHandler;
        private IDisposable? terminalConnectedHandler;
        private IDisposable? terminalDisconnectedHandler;


        /// <summary>
        /// Supplied by the enclosing MudBlazor dialog host. Cancel and Confirm close the dialog
        /// through it.
        /// </summary>
        [CascadingParameter]
        private IMudDialogInstance MudDialog { get; set; }

        /// <summary>
        /// Read once, in OnInitializedAsync. A later change to this parameter does not reload the
        /// terminal, because nothing else calls LoadTerminalAsync.
        /// </summary>
        [Parameter]
        public required Guid TerminalId { get; set; }

        /// <summary>
        /// Null until LoadTerminalAsync finishes. RenderDialogContent and Confirm both return early
        /// while it is null.
        /// </summary>
        public TerminalModel TerminalModel { get; set; }

        [Inject]
        private ITerminalPrinterService TerminalPrinterService { get; set; }

        [Inject]
        private ITerminalService TerminalService { get; set; }

        [Inject]
        private ISnackbar Snackbar { get; set; }

        [Inject]
        private IReportFileService ReportFileService { get; set; }

        [Inject]
        private LayoutService LayoutService { get; set; }

        [Inject]
        private ILocationService LocationService { get; set; }
        [Inject]
        private IEntityEventStore EntityEventStore { get; set; }

        [Inject]
        private IDocumentTypeService DocumentTypeService { get; set; }

        [Inject]
        private Client.Services.ApiHubService ApiHubService { get; set; }

        /// <summary>
        /// Filled by the Refresh methods during initialization. The render methods read these lists
        /// to build select options.
        /// </summary>
        public List<Location> Locations = [];
        public List<DocumentType> DocumentTypes = [];
        public List<TerminalPrinter> TerminalPrinters = [];

        /// <summary>
        /// Maps each terminal that owns printers, wrapped in a TerminalModel with an IsConnected
        /// flag, to that terminal's printers. Keys are rebuilt as new objects on every refresh, so
        /// the connection handlers find a key by comparing Id.
        /// </summary>
        private Dictionary<TerminalModel, List<TerminalPrinter>> PrintersByTerminal = [];
        public List<ReportFile> DocumentReports = [];
        public List<ReportFile> PalletLabelReports = [];
        public List<ReportFile> PackagingLabelReports = [];

        /// <summary>
        /// Assigned by the component reference capture in RenderDocumentPrintingTab.
        /// </summary>
        private MudDataGrid<TerminalDocumentTemplateRuleModel> _documentTemplateRuleGrid;

        /// <summary>
        /// Printer choices for the label kinds. In Confirm, each non-null choice becomes the
        /// entity's terminal id and printer name pair for that kind.
        /// </summary>
        private TerminalPrinter SelectedDocumentTerminalPrinter;
        public TerminalPrinter? SelectedPalletLabelTerminalPrinter;
        private TerminalPrinter? SelectedExpPalletLabelTerminalPrinter;
        public TerminalPrinter? SelectedPackagingLabelTerminalPrinter;

        public TerminalSettingsDialog()
        {
        }

        #region Layout

        /// <summary>
        /// The sequence numbers are fixed per call site so Blazor's diff can match frames between
        /// renders. A new frame needs its own unused number, and existing numbers should not be
        /// shifted.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<MudBlazor.MudDialog>(0);
            builder.AddComponentParameter(1, "DefaultFocus", DefaultFocus.FirstChild);
            builder.AddAttribute(2, "TitleContent", (RenderFragment)(title =>
            {
                title.OpenComponent<MudText>(0);
                title.AddComponentParameter(1, "Align", Align.Center);
                title.AddAttribute(2, "ChildContent", (RenderFragment)(text => text.AddContent(0, "Definições de Terminal")));
                title.CloseComponent();
            }));
            // The body is a separate fragment so it can render nothing while the terminal is still
            // loading.
            builder.AddAttribute(3, "DialogContent", (RenderFragment)RenderDialogContent);
            builder.AddAttribute(4, "DialogActions", (RenderFragment)(actions =>
            {
                actions.OpenComponent<MudButton>(0);
                actions.AddComponentParameter(1, "Color", Color.Primary);
                // Cancel only closes the dialog. Saving happens solely in Confirm, bound to the
                // second button.
                actions.AddComponentParameter(2, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Cancel));
                actions.AddAttribute(3, "ChildContent", (RenderFragment)(text => text.AddContent(0, "Cancelar")));
                actions.CloseComponent();

                actions.OpenComponent<MudButton>(4);
                actions.AddComponentParameter(5, "Color", Color.Primary);
                actions.AddComponentParameter(6, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Confirm));
                actions.AddAttribute(7, "ChildContent", (RenderFragment)(text => text.AddContent(0, "Gravar")));
                actions.CloseComponent();
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// Every tab dereferences TerminalModel, so nothing is rendered until LoadTerminalAsync has
        /// assigned it.
        /// </summary>
        private void RenderDialogContent(RenderTreeBuilder builder)
        {
            if (TerminalModel == null)
                return;

            builder.OpenComponent<MudTabs>(0);
            builder.AddComponentParameter(1, "Class", "relative d-flex flex-column flex-grow-1 overflow-hidden");
            builder.AddComponentParameter(2, "TabPanelsClass", "relative d-flex flex-column flex-grow-1 overflow-hidden");
            // With KeepPanelsAlive false, only the active tab's content is rendered. Switching
            // tabs rebuilds that panel's controls from the current fields.
            builder.AddComponentParameter(3, "KeepPanelsAlive", false);
            builder.AddAttribute(4, "ChildContent", (RenderFragment)(tabs =>
            {
                RenderTabPanel(tabs, 0, "Geral", RenderGeneralTab);
                RenderTabPanel(tabs, 1, "Impressão Etiquetas", RenderLabelPrintingTab);
                RenderTabPanel(tabs, 2, "Impressão Documentos", RenderDocumentPrintingTab);
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// Each panel sits in a region keyed by its own sequence, so all three panels can reuse the
        /// local numbers 0 to 4 without clashing.
        /// </summary>
        private static void RenderTabPanel(RenderTreeBuilder builder, int sequence, string text, RenderFragment content)
        {
            builder.OpenRegion(sequence);
            builder.OpenComponent<MudTabPanel>(0);
            builder.AddComponentParameter(1, "Text", text);
            builder.AddComponentParameter(2, "Class", "d-flex flex-column flex-grow-1");
            builder.AddComponentParameter(3, "PanelClass", "relative d-flex flex-column flex-grow-1 overflow-hidden");
            builder.AddAttribute(4, "ChildContent", content);
            builder.CloseComponent();
            builder.CloseRegion();
        }

        /// <summary>
        /// Wraps a MudGrid with spacing 4 in a div that scrolls horizontally when the items are
        /// wider than the dialog.
        /// </summary>
        private static void RenderScrollableGrid(RenderTreeBuilder builder, RenderFragment items)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "style", "overflow-x: auto");
            builder.OpenComponent<MudGrid>(2);
            builder.AddComponentParameter(3, "Spacing", 4);
            builder.AddComponentParameter(4, "Class", "p-2");
            builder.AddAttribute(5, "ChildContent", items);
            builder.CloseComponent();
            builder.CloseElement();
        }

        /// <summary>
        /// A cell is always full width (xs 12). When a size is given, it spans that many of the 12
        /// columns at sm and md. For example, sizes 6 + 3 + 3 fill one row in
        /// RenderLabelPrintingTab, and with null only xs is set.
        /// </summary>
        private static void RenderGridItem(RenderTreeBuilder builder, int sequence, int? size, RenderFragment content)
        {
            builder.OpenRegion(sequence);
            builder.OpenComponent<MudItem>(0);
            builder.AddComponentParameter(1, "xs", 12);
            if (size.HasValue)
            {
                builder.AddComponentParameter(2, "sm", size.Value);
                builder.AddComponentParameter(3, "md", size.Value);
            }
            builder.AddAttribute(4, "ChildContent", content);
            builder.CloseComponent();
            builder.CloseRegion();
        }

        /// <summary>
        /// A plain text caption above a control. It is wrapped in a region so callers can give any
        /// sequence number.
        /// </summary>
        private static void RenderCaption(RenderTreeBuilder builder, int sequence, string text)
        {
            builder.OpenRegion(sequence);
            builder.OpenComponent<MudText>(0);
            builder.AddAttribute(1, "ChildContent", (RenderFragment)(caption => caption.AddContent(0, text)));
            builder.CloseComponent();
            builder.CloseRegion();
        }

        /// <summary>
        /// Choosing a location writes straight into TerminalModel.Location. The options come from
        /// Locations, and LoadTerminalAsync picks the initial value from that same list, so it
        /// refers to one of the option objects.
        /// </summary>
        private void RenderGeneralTab(RenderTreeBuilder builder)
        {
            RenderScrollableGrid(builder, grid =>
            {
                RenderGridItem(grid, 0, null, item =>
                {
                    RenderCaption(item, 0, "Local Atual");
                    item.OpenComponent<MudSelect<Location>>(1);
                    item.AddComponentParameter(2, "Modal", true);
                    item.AddComponentParameter(3, "Dense", true);
                    item.AddComponentParameter(4, "Value", TerminalModel.Location);
                    item.AddComponentParameter(5, "ValueChanged", EventCallback.Factory.Create<Location>(this, value => TerminalModel.Location = value));
                    item.AddAttribute(6, "ChildContent", (RenderFragment)(options =>
                    {
                        foreach (var location in Locations)
                        {
                            options.OpenComponent<MudSelectItem<Location>>(0);
                            options.AddComponentParameter(1, "Value", location);
                            options.AddAttribute(2, "ChildContent", (RenderFragment)(text => text.AddContent(0, location.Name)));
                            options.CloseComponent();
                        }
                    }));
                    item.CloseComponent();
                });
            });
        }

        /// <summary>
        /// Three rows, one per label kind, each with a printer (6 columns), a report (3) and a copy
        /// count (3). Printer choices go to the Selected*TerminalPrinter fields, while report and
        /// copy values go straight into TerminalModel. The Exp row offers PalletLabelReports, the
        /// same list as the pallet row.
        /// </summary>
        private void RenderLabelPrintingTab(RenderTreeBuilder builder)
        {
            RenderScrollableGrid(builder, grid =>
            {
                RenderGridItem(grid, 0, 6, item =>
                {
                    RenderCaption(item, 0, "Impressora Etiquetas Palete");
                    RenderPrinterSelect(item, 1, SelectedPalletLabelTerminalPrinter, value => SelectedPalletLabelTerminalPrinter = value);
                });
                RenderGridItem(grid, 1, 3, item =>
                {
                    RenderCaption(item, 0, "Relatório Etiquetas Palete");
                    RenderReportSelect(item, 1, PalletLabelReports, TerminalModel.PalletLabelReport, value => TerminalModel.PalletLabelReport = value);
                });
                RenderGridItem(grid, 2, 3, item =>
                {
                    RenderCaption(item, 0, "Nº Cópias");
                    RenderNumCopies(item, 1, TerminalModel.PalletLabelNumCopies, value => TerminalModel.PalletLabelNumCopies = value);
                });

                RenderGridItem(grid, 3, 6, item =>
                {
                    RenderCaption(item, 0, "Impressora Etiquetas Expedição");
                    RenderPrinterSelect(item, 1, SelectedExpPalletLabelTerminalPrinter, value => SelectedExpPalletLabelTerminalPrinter = value);
                });
                RenderGridItem(grid, 4, 3, item =>
                {
                    RenderCaption(item, 0, "Relatório Etiquetas Expedição");
                    RenderReportSelect(item, 1, PalletLabelReports, TerminalModel.ExpPalletLabelReport, value => TerminalModel.ExpPalletLabelReport = value);
                });
                RenderGridItem(grid, 5, 3, item =>
                {
                    RenderCaption(item, 0, "Nº Cópias");
                    RenderNumCopies(item, 1, TerminalModel.ExpPalletLabelNumCopies, value => TerminalModel.ExpPalletLabelNumCopies = value);
                });

                RenderGridItem(grid, 6, 6, item =>
                {
                    RenderCaption(item, 0, "Impressora Etiquetas Embalagem");
                    RenderPrinterSelect(item, 1, SelectedPackagingLabelTerminalPrinter, value => SelectedPackagingLabelTerminalPrinter = value);
                });
                RenderGridItem(grid, 7, 3, item =>
                {
                    RenderCaption(item, 0, "Relatório Etiquetas Embalagem");
                    RenderReportSelect(item, 1, PackagingLabelReports, TerminalModel.PackagingLabelReport, value => TerminalModel.PackagingLabelReport = value);
                });
                RenderGridItem(grid, 8, 3, item =>
                {
                    RenderCaption(item, 0, "Nº Cópias");
                    RenderNumCopies(item, 1, TerminalModel.PackagingLabelNumCopies, value => TerminalModel.PackagingLabelNumCopies = value);
                });
            });
        }

        /// <summary>
        /// One row per rule in TerminalModel.TerminalDocumentTemplateRules, which LoadTerminalAsync
        /// builds as one rule per loaded document type. The printer and report cells render their
        /// own selects, and their ValueChanged writes directly into that row's rule object.
        /// </summary>
        private void RenderDocumentPrintingTab(RenderTreeBuilder builder)
        {
            builder.OpenComponent<MudDataGrid<TerminalDocumentTemplateRuleModel>>(0);
            // The cast gives the attribute value the grid's Items parameter type.
            builder.AddComponentParameter(1, "Items", (IEnumerable<TerminalDocumentTemplateRuleModel>)TerminalModel.TerminalDocumentTemplateRules);
            builder.AddComponentParameter(2, "ReadOnly", false);
            builder.AddComponentParameter(3, "EditMode", DataGridEditMode.Form);
            builder.AddComponentParameter(4, "Bordered", false);
            builder.AddComponentParameter(5, "Dense", true);
            builder.AddComponentParameter(6, "EditTrigger", DataGridEditTrigger.OnRowClick);
            builder.AddComponentParameter(7, "SortMode", SortMode.None);
            builder.AddComponentParameter(8, "ColumnResizeMode", ResizeMode.Column);
            builder.AddAttribute(9, "Columns", (RenderFragment)(columns =>
            {
                columns.OpenComponent<PropertyColumn<TerminalDocumentTemplateRuleModel, string>>(0);
                // Every rule is expected to have a DocumentType. LoadTerminalAsync assigns one to
                // each rule it adds.
                columns.AddComponentParameter(1, "Property", (Expression<Func<TerminalDocumentTemplateRuleModel, string>>)(x => x.DocumentType.Description));
                columns.AddComponentParameter(2, "Title", "Tipo Doc.");
                columns.AddComponentParameter(3, "Editable", false);
                columns.CloseComponent();

                columns.OpenComponent<PropertyColumn<TerminalDocumentTemplateRuleModel, TerminalPrinter>>(4);
                columns.AddComponentParameter(5, "Property", (Expression<Func<TerminalDocumentTemplateRuleModel, TerminalPrinter>>)(x => x.TerminalPrinter));
                columns.AddComponentParameter(6, "Title", "Impressora");
                // The cell shows a printer select bound to the row's TerminalPrinter in place of
                // the plain property text.
                columns.AddComponentParameter(7, "CellTemplate", (RenderFragment<CellContext<TerminalDocumentTemplateRuleModel>>)(context => cell =>
                    RenderPrinterSelect(cell, 0, context.Item.TerminalPrinter, value => context.Item.TerminalPrinter = value)));
                columns.CloseComponent();

                columns.OpenComponent<PropertyColumn<TerminalDocumentTemplateRuleModel, string>>(8);
                // Report holds a ReportFile Id, because RenderReportItems uses Id as each option's
                // value. Here the options come from DocumentReports.
                columns.AddComponentParameter(9, "Property", (Expression<Func<TerminalDocumentTemplateRuleModel, string>>)(x => x.Report));
                columns.AddComponentParameter(10, "Title", "Relatório");
                columns.AddComponentParameter(11, "CellTemplate", (RenderFragment<CellContext<TerminalDocumentTemplateRuleModel>>)(context => cell =>
                {
                    cell.OpenComponent<MudSelect<string>>(0);
                    cell.AddComponentParameter(1, "Margin", Margin.Dense);
                    cell.AddComponentParameter(2, "Value", context.Item.Report);
                    cell.AddComponentParameter(3, "ValueChanged", EventCallback.Factory.Create<string>(this, value => context.Item.Report = value));
                    cell.AddAttribute(4, "ChildContent", (RenderFragment)(options => RenderReportItems(options, DocumentReports)));
                    cell.CloseComponent();
                }));
                columns.CloseComponent();
            }));
            // Keeps the most recently rendered grid instance in _documentTemplateRuleGrid.
            builder.AddComponentReferenceCapture(10, value => _documentTemplateRuleGrid = (MudDataGrid<TerminalDocumentTemplateRuleModel>)value);
            builder.CloseComponent();
        }

        /// <summary>
        /// Every printer select gets the same PrintersByTerminal dictionary. A refresh or a
        /// connection change therefore shows in all of them on the next render. The EventCallback
        /// is created with this component as receiver, so a pick also re-renders the dialog.
        /// </summary>
        private void RenderPrinterSelect(RenderTreeBuilder builder, int sequence, TerminalPrinter? value, Action<TerminalPrinter> setValue)
        {
            builder.OpenRegion(sequence);
            builder.OpenComponent<TerminalPrinterSelect>(0);
            builder.AddComponentParameter(1, "PrintersByTerminal", PrintersByTerminal);
            builder.AddComponentParameter(2, "Value", value);
            builder.AddComponentParameter(3, "ValueChanged", EventCallback.Factory.Create<TerminalPrinter>(this, setValue));
            builder.CloseComponent();
            builder.CloseRegion();
        }

        /// <summary>
        /// The value is a ReportFile Id string, and setValue decides which TerminalModel property
        /// receives the choice.
        /// </summary>
        private void RenderReportSelect(RenderTreeBuilder builder, int sequence, List<ReportFile> reports, string value, Action<string> setValue)
        {
            builder.OpenRegion(sequence);
            builder.OpenComponent<MudSelect<string>>(0);
            builder.AddComponentParameter(1, "Modal", true);
            builder.AddComponentParameter(2, "Dense", true);
            builder.AddComponentParameter(3, "Value", value);
            builder.AddComponentParameter(4, "ValueChanged", EventCallback.Factory.Create<string>(this, setValue));
            builder.AddAttribute(5, "ChildContent", (RenderFragment)(options => RenderReportItems(options, reports)));
            builder.CloseComponent();
            builder.CloseRegion();
        }

        /// <summary>
        /// Each option's value is the report's Id and its label is the report's Name. An empty list
        /// gives a select with no options.
        /// </summary>
        private static void RenderReportItems(RenderTreeBuilder builder, List<ReportFile> reports)
        {
            foreach (var reportFile in reports)
            {
                builder.OpenComponent<MudSelectItem<string>>(0);
                builder.AddComponentParameter(1, "Value", reportFile.Id);
                builder.AddAttribute(2, "ChildContent", (RenderFragment)(text => text.AddContent(0, reportFile.Name)));
                builder.CloseComponent();
            }
        }

        /// <summary>
        /// Immediate pushes each typed value through setValue as the user types. No Min or Max is
        /// set here, so any int the field accepts reaches the model.
        /// </summary>
        private void RenderNumCopies(RenderTreeBuilder builder, int sequence, int value, Action<int> setValue)
        {
            builder.OpenRegion(sequence);
            builder.OpenComponent<MudNumericField<int>>(0);
            builder.AddComponentParameter(1, "Immediate", true);
            builder.AddComponentParameter(2, "Variant", Variant.Text);
            builder.AddComponentParameter(3, "Class", "mb-2");
            builder.AddComponentParameter(4, "Value", value);
            builder.AddComponentParameter(5, "ValueChanged", EventCallback.Factory.Create<int>(this, setValue));
            builder.CloseComponent();
            builder.CloseRegion();
        }

        #endregion

        protected override bool ShouldRender()
        {
            return base.ShouldRender();
        }

        /// <summary>
        /// The busy scope from LayoutService is disposed when this method returns, including when
        /// LoadTerminalAsync throws. The six loads only assign separate fields, so running them
        /// together does not change their results.
        /// </summary>
        protected override async Task OnInitializedAsync()
        {
            using var busy = LayoutService.BeginBusy();

            // Load locations in parallel with other data
            await Task.WhenAll(
                RefreshLocations(),
                RefreshDocumentTypes(),
                RefreshTerminalPrinters(),
                RefreshDocumentReports(),
                RefreshPalletLabelReports(),
                RefreshPackagingLabelReports()
            );

            #region EntityEventStore

            terminalsChangedHandler = EntityEventStore.RegisterHandler<EntitiesChangedEvent<Terminal, Guid>>(evt =>
            {
                // The reload runs on the renderer's context through InvokeAsync and re-renders when
                // done; the handler does not wait for it, and a failure is written to the console.
                // Any change to Terminal entities rebuilds the whole printer list and its
                // connection states.
                _ = InvokeAsync(async () =>
                {
                    try
                    {
                        await RefreshTerminalPrinters(true);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex);
                    }
                });
            });

            // Finds the matching key in PrintersByTerminal by Id, sets only its IsConnected flag
            // and re-renders. An event for a terminal with no printers matches no key and is
            // ignored. InvokeAsync moves the update onto the renderer's context, and its task is
            // not awaited.
            terminalConnectedHandler = EntityEventStore.RegisterHandler<TerminalConnectedEvent>(evt =>
            {

                InvokeAsync(() =>
            {
                var terminal = PrintersByTerminal.Keys.FirstOrDefault(x => x.Id == evt.Terminal.Id);
                if (terminal != null)
                {
                    terminal.IsConnected = true;
                    StateHasChanged();
                    Console.WriteLine($"Updated terminal.IsConnected to {terminal.IsConnected}");
                }
            });
            });

            // Mirrors the connected handler but sets IsConnected to false, with the same lookup by
            // Id and the same ignoring of unknown terminals.
            terminalDisconnectedHandler = EntityEventStore.RegisterHandler<TerminalDisconnectedEvent>(evt =>
            {
                InvokeAsync(() =>
                    {
                        var terminal = PrintersByTerminal.Keys.FirstOrDefault(x => x.Id == evt.Terminal.Id);
                        if (terminal != null)
                        {
                            terminal.IsConnected = false;
                            StateHasChanged();
                            Console.WriteLine($"Updated terminal.IsConnected to {terminal.IsConnected}");
                        }
                    });
            });

            #endregion

            // Must run after the loads above. Run earlier, the rule loop would see no document
            // types, and the location and printers would not resolve.
            await LoadTerminalAsync(TerminalId);
        }

        /// <summary>
        /// Throws when no terminal has this id. In that case TerminalModel is not assigned, and the
        /// dialog body stays empty.
        /// </summary>
        protected async Task LoadTerminalAsync(Guid terminalId)
        {
            var existingTerminal = await TerminalService.FindByIdAsync(terminalId, TerminalUtil.EditIncludes);
            if (existingTerminal == null)
            {
                throw new Exception("Terminal não encontrado");
            }
            var terminalModel = new TerminalModel(existingTerminal);
            // The rules are rebuilt as exactly one per entry in DocumentTypes, in that order. A
            // stored rule with a matching DocumentTypeId is reused, a missing type gets a fresh
            // rule, and a stored rule for a type not in the list is left out. For example, stored
            // rules for types A and C with DocumentTypes [A, B] give [A's rule, new rule for B].
            // The ToList snapshot is needed because the collection is cleared before the rules are
            // re-added.
            var modelRules = terminalModel.TerminalDocumentTemplateRules.ToList();
            terminalModel.TerminalDocumentTemplateRules.Clear();

            // For each DocumentType, lookup by DocumentTypeId and import PrinterTerminalId and Printer properties
            foreach (var documentType in DocumentTypes)
            {
                var rule = modelRules.FirstOrDefault(x => x.DocumentTypeId == documentType.Id);
                if (rule == null)
                {
                    rule = new TerminalDocumentTemplateRuleModel();
                }
                rule.DocumentType = documentType;
                // A stored printer is a terminal id plus a printer name. It becomes a
                // TerminalPrinter only when both are present and a loaded printer has that
                // TerminalId and Name. Otherwise TerminalPrinter is not assigned here.
                if (rule.PrinterTerminalId.HasValue && !string.IsNullOrWhiteSpace(rule.Printer))
                {
                    rule.TerminalPrinter = TerminalPrinters.FirstOrDefault(tp =>
                        tp.TerminalId == rule.PrinterTerminalId && tp.Name == rule.Printer);
                }
                terminalModel.TerminalDocumentTemplateRules.Add(rule);
            }

            // Set Location based on terminal.LocationId if it exists
            if (terminalModel.LocationId.HasValue)
            {
                // Stays null when the stored location is not among the root locations that
                // RefreshLocations loaded.
                terminalModel.Location = Locations.FirstOrDefault(l => l.Id == terminalModel.LocationId);
            }

            // Try to find a TerminalPrinter based on terminal.PalletLabelPrinterTerminalId and terminal.PalletLabelPrinter
            SelectedPalletLabelTerminalPrinter = null;
            if (terminalModel.PalletLabelPrinterTerminalId.HasValue && !string.IsNullOrWhiteSpace(terminalModel.PalletLabelPrinter))
            {
                SelectedPalletLabelTerminalPrinter = TerminalPrinters.FirstOrDefault(tp =>
                    tp.TerminalId == terminalModel.PalletLabelPrinterTerminalId && tp.Name == terminalModel.PalletLabelPrinter);
            }

            // Try to find a TerminalPrinter based on terminal.ExpPalletLabelPrinterTerminalId and terminal.ExpPalletLabelPrinter
            SelectedExpPalletLabelTerminalPrinter = null;
            if (terminalModel.ExpPalletLabelPrinterTerminalId.HasValue && !string.IsNullOrWhiteSpace(terminalModel.ExpPalletLabelPrinter))
            {
                SelectedExpPalletLabelTerminalPrinter = TerminalPrinters.FirstOrDefault(tp =>
                    tp.TerminalId == terminalModel.ExpPalletLabelPrinterTerminalId && tp.Name == terminalModel.ExpPalletLabelPrinter);
            }

            // Try to find a TerminalPrinter based on terminal.PackagingLabelPrinterTerminalId and terminal.PackagingLabelPrinter
            SelectedPackagingLabelTerminalPrinter = null;
            if (terminalModel.PackagingLabelPrinterTerminalId.HasValue && !string.IsNullOrWhiteSpace(terminalModel.PackagingLabelPrinter))
            {
                SelectedPackagingLabelTerminalPrinter = TerminalPrinters.FirstOrDefault(tp =>
                    tp.TerminalId == terminalModel.PackagingLabelPrinterTerminalId && tp.Name == terminalModel.PackagingLabelPrinter);
            }

            // Assigned last so the dialog body, which checks TerminalModel for null, never renders
            // a half-built model.
            TerminalModel = terminalModel;
        }

        /// <summary>
        /// Only root locations are offered. When forceRefresh is true, the method re-renders itself
        /// for calls made outside the render cycle. OnInitializedAsync passes false, since the
        /// framework renders after initialization anyway.
        /// </summary>
        protected async Task RefreshLocations(bool forceRefresh = false)
        {
            var filter = new LocationFilter()
            {
                IsRoot = true
            };
            Locations = await LocationService.GetAllAsync(null, filter);

            if (forceRefresh)
            {
                StateHasChanged();
            }
        }

        protected async Task RefreshDocumentTypes(bool forceRefresh = false)
        {
            var documentTypes = await DocumentTypeService.GetAllAsync(null, new DocumentTypeFilter()
            {
                IsActive = true
            });
            // Active types from the service are narrowed in memory to those available in the
            // mobile terminal. This list decides which rule rows the document grid shows.
            DocumentTypes = documentTypes.Where(x => x.IsAvailableInMobileTerminal).ToList();

            if (forceRefresh)
            {
                StateHasChanged();
            }
        }

        /// <summary>
        /// Reloads all printers with their Terminal, regroups them and recomputes the connection
        /// flags. The pallet and packaging selections are remembered by Id and looked up again in
        /// the new list. They then point at fresh objects, or become null if that printer no longer
        /// exists.
        /// </summary>
        protected async Task RefreshTerminalPrinters(bool forceRefresh = false)
        {
            TerminalPrinters = await TerminalPrinterService.GetAllAsync(["Terminal"]);

            var selectedDocumentTerminalPrinterId = SelectedDocumentTerminalPrinter?.Id;
            SelectedDocumentTerminalPrinter = null;
            var selectedPalletLabelTerminalPrinterId = SelectedPalletLabelTerminalPrinter?.Id;
            SelectedPalletLabelTerminalPrinter = null;
            var selectedPackagingLabelTerminalPrinterId = SelectedPackagingLabelTerminalPrinter?.Id;
            SelectedPackagingLabelTerminalPrinter = null;

            // Printers with no Terminal are left out, and the first printer's Terminal object
            // stands for its group. For example, P1 and P2 on terminal T plus P3 with no terminal
            // give one entry, T mapped to [P1, P2].
            var printersByTerminal = TerminalPrinters
                .Where(tp => tp.Terminal != null)
                .GroupBy(tp => tp.Terminal.Id)
                .ToDictionary(
                    g => g.First().Terminal,
                    g => g.ToList()
                );

            // Connection state is read from the hub here. Afterwards the connected and
            // disconnected handlers keep the flags current.
            var connectedTerminalIds = await ApiHubService.GetConnectedTerminalIdsAsync();

            // The same dictionary instance is cleared and refilled, so the printer selects, which
            // hold a reference to it, see the new contents.
            PrintersByTerminal.Clear();
            foreach (var (terminal, printers) in printersByTerminal)
            {
                TerminalModel terminalModel = new TerminalModel(terminal);
                terminalModel.IsConnected = connectedTerminalIds.Contains(terminal.Id.Value);
                PrintersByTerminal[terminalModel] = printers;
            }

            if (selectedDocumentTerminalPrinterId != null)
            {
                SelectedDocumentTerminalPrinter = TerminalPrinters.FirstOrDefault(u => u.Id == selectedDocumentTerminalPrinterId);
            }
            if (selectedPalletLabelTerminalPrinterId != null)
            {
                SelectedPalletLabelTerminalPrinter = TerminalPrinters.FirstOrDefault(u => u.Id == selectedPalletLabelTerminalPrinterId);
            }
            if (selectedPackagingLabelTerminalPrinterId != null)
            {
                SelectedPackagingLabelTerminalPrinter = TerminalPrinters.FirstOrDefault(u => u.Id == selectedPackagingLabelTerminalPrinterId);
            }

            if (forceRefresh)
            {
                StateHasChanged();
            }
        }

        /// <summary>
        /// Report lists are fetched by report type id. This list feeds both the pallet and the Exp
        /// label rows.
        /// </summary>
        protected async Task RefreshPalletLabelReports(bool forceRefresh = false)
        {
            PalletLabelReports = await ReportFileService.GetByTypeIdAsync("palletlabels");

            if (forceRefresh)
            {
                StateHasChanged();
            }
        }

        protected async Task RefreshPackagingLabelReports(bool forceRefresh = false)
        {
            PackagingLabelReports = await ReportFileService.GetByTypeIdAsync("packaginglabels");

            if (forceRefresh)
            {
                StateHasChanged();
            }
        }

        protected async Task RefreshDocumentReports(bool forceRefresh = false)
        {
            DocumentReports = await ReportFileService.GetByTypeIdAsync("documents");

            if (forceRefresh)
            {
                StateHasChanged();
            }
        }

        #region Dialogs

        /// <summary>
        /// Closes the dialog without calling SaveAsync.
        /// </summary>
        private void Cancel() => MudDialog.Close();

        /// <summary>
        /// Builds the entity from TerminalModel, then overwrites each label printer pair whose
        /// selection is non-null with that printer's TerminalId and Name. On success, a success
        /// snackbar shows and the dialog closes. On failure, the exception message is shown and the
        /// dialog stays open with the edits intact.
        /// </summary>
        private async Task Confirm()
        {
            if (TerminalModel == null)
                return;

            Terminal terminal = TerminalModel.GetEntity();

            if (SelectedPalletLabelTerminalPrinter != null)
            {
                terminal.PalletLabelPrinterTerminalId = SelectedPalletLabelTerminalPrinter.TerminalId;
                terminal.PalletLabelPrinter = SelectedPalletLabelTerminalPrinter.Name;
            }

            if (SelectedExpPalletLabelTerminalPrinter != null)
            {
                terminal.ExpPalletLabelPrinterTerminalId = SelectedExpPalletLabelTerminalPrinter.TerminalId;
                terminal.ExpPalletLabelPrinter = SelectedExpPalletLabelTerminalPrinter.Name;
            }

            if (SelectedPackagingLabelTerminalPrinter != null)
            {
                terminal.PackagingLabelPrinterTerminalId = SelectedPackagingLabelTerminalPrinter.TerminalId;
                terminal.PackagingLabelPrinter = SelectedPackagingLabelTerminalPrinter.Name;
            }

            try
            {
                await TerminalService.SaveAsync(terminal);
                Snackbar.Add("Registo Atualizado!", Severity.Success, c => c.SnackbarVariant = Variant.Filled);
                MudDialog.Close();
            }
            catch (Exception ex)
            {
                Snackbar.Add($"Erro impressão: {ex.Message}", Severity.Error, c => c.SnackbarVariant = Variant.Filled);

            }
        }
        #endregion

        private static readonly TerminalPrinter HeaderSentinel = new();

        /// <summary>
        /// Each subscription is null if OnInitializedAsync did not reach its registration, hence
        /// the null-conditional calls.
        /// </summary>
        public void Dispose()
        {
            terminalsChangedHandler?.Dispose();
            terminalConnectedHandler?.Dispose();
            terminalDisconnectedHandler?.Dispose();
        }
    }
}
