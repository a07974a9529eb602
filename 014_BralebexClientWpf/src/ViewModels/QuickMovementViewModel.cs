/*
 * Drives a quick pallet-movement screen: scanned handling-unit barcodes become document lines
 * built from their available stock, and saving moves every scanned handling unit to the chosen
 * destination location. Scan handling and saving both run through ExecuteExclusiveAsync, which
 * pairs a one-slot semaphore with an AsyncLocal depth counter, so concurrent operations run one at
 * a time while nested calls on the same flow do not block. InitializeAsync loads the terminal,
 * fills DestinationLocations from its quick locations, starts a fresh document and preselects the
 * first location. Terminal change events reload the terminal, and the document's line collection
 * drives the CanExecute state of Save and Cancel.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using Microsoft.Extensions.Logging;
using ThrottleDebounce;
using System.Threading;
using Bralebex.Client.Managers;
using Bralebex.Client.Interfaces;
using Bralebex.Client.Processors;
using Bralebex.Client.ViewModels;
using Bralebex.Core.Entities;
using Bralebex.Core.Enums;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Models;
using Bralebex.Core.Util;
using Bralebex.Core.ValueObjects;
using Bralebex.Reporting;
using Bralebex.UI.Enums;
using Bralebex.UI.Interfaces;
using Bralebex.UI.Wpf;
using Bralebex.UI.Wpf.Interfaces;

namespace Bralebex.Client.Wpf.ViewModels;

public partial class QuickMovementViewModel : ViewModelBase, ITextInputHandler
{
    /// <summary>
    /// All collaborators are resolved from the service locator when the instance is created, so
    /// each must be registered before this view model is constructed.
    /// </summary>
    private readonly Bralebex.Events.Interfaces.IEntityEventStore _entityEventStore = Bralebex.DependencyInjection.Infrastructure.ServiceLocator.GetRequiredService<Bralebex.Events.Interfaces.IEntityEventStore>();
    private readonly SessionManager _sessionManager = Bralebex.DependencyInjection.Infrastructure.ServiceLocator.GetRequiredService<SessionManager>();
    private readonly BarcodeProcessor _barcodeProcessor = Bralebex.DependencyInjection.Infrastructure.ServiceLocator.GetRequiredService<BarcodeProcessor>();
    private readonly IDocumentService _documentService = Bralebex.DependencyInjection.Infrastructure.ServiceLocator.GetRequiredService<IDocumentService>();
    private readonly IInventoryService _inventoryService = Bralebex.DependencyInjection.Infrastructure.ServiceLocator.GetRequiredService<IInventoryService>();
    private readonly ILogger<QuickMovementViewModel> _logger = Bralebex.DependencyInjection.Infrastructure.ServiceLocator.GetRequiredService<ILogger<QuickMovementViewModel>>();
    private readonly IMessageDialogService _messageDialogService = Bralebex.DependencyInjection.Infrastructure.ServiceLocator.GetRequiredService<IMessageDialogService>();
    private readonly IProductService _productService = Bralebex.DependencyInjection.Infrastructure.ServiceLocator.GetRequiredService<IProductService>();
    private readonly ITerminalService _terminalService = Bralebex.DependencyInjection.Infrastructure.ServiceLocator.GetRequiredService<ITerminalService>();
    private readonly IToastManager _toastManager = Bralebex.DependencyInjection.Infrastructure.ServiceLocator.GetRequiredService<IToastManager>();
    /// <summary>
    /// Single-slot gate: at most one top-level exclusive operation runs at a time.
    /// </summary>
    private readonly SemaphoreSlim _operationGate = new(1, 1);
    /// <summary>
    /// Nesting depth per async flow; AsyncLocal values flow into awaited callees, so a nested call
    /// sees a value above zero and skips the gate, while an unrelated flow sees zero and waits.
    /// </summary>
    private readonly AsyncLocal<int> _exclusiveDepth = new();
    [ObservableProperty] private TerminalModel terminal;
    /// <summary>
    /// CanSave needs a non-null destination, so a change here re-evaluates SaveCommand.
    /// </summary>
    [ObservableProperty] [NotifyCanExecuteChangedFor(nameof(SaveCommand))] private Location selectedDestinationLocation;
    [ObservableProperty] private DocumentModel document = new();
    [ObservableProperty] private ObservableCollection<Location> destinationLocations = new();

    public QuickMovementViewModel()
    {
        // Reloads only when the event is for the terminal currently shown; events for other
        // terminals, or events that arrive before any terminal is loaded, are ignored.
        _entityEventStore.RegisterHandler<Bralebex.Events.Events.EntityChangedEvent<Terminal, Guid>>(async evt =>
        {
            if (Terminal == null || Terminal.Id != evt.EntityId)
                return;

            await RefreshTerminal();
        });
    }

    public async Task HandleTextInputAsync(string text)
    {
        await ProcessBarcodeAsync(text);
    }

    /// <summary>
    /// Runs action while holding _operationGate and keeps IsBusy true on the UI thread for the
    /// duration. Example: ProcessBarcodeAsync enters at depth 0, takes the gate and sets depth 1;
    /// if its action called this method again, the inner call would see 1, raise it to 2, run, and
    /// restore 1 without touching the gate or IsBusy.
    /// </summary>
    private async Task ExecuteExclusiveAsync(Func<CancellationToken, Task> action, CancellationToken ct)
    {
        // Nested calls on the same async flow bypass the gate; different concurrent flows serialize below.
        if (_exclusiveDepth.Value > 0)
        {
            _exclusiveDepth.Value++;
            try { await action(ct); }
            finally { _exclusiveDepth.Value--; }
            return;
        }

        // The wait happens before the depth is set, so a cancelled wait leaves both the depth and
        // the gate untouched.
        await _operationGate.WaitAsync(ct);
        _exclusiveDepth.Value = 1;
        await _uiThreadHelper.RunOnUIThreadAsync(() =>
        {
            IsBusy = true;
            return Task.CompletedTask;
        });

        try { await action(ct); }
        finally
        {
            await _uiThreadHelper.RunOnUIThreadAsync(() =>
            {
                IsBusy = false;
                return Task.CompletedTask;
            });
            // The depth is cleared before the gate is released, so any later call on this flow
            // goes through the gate again.
            _exclusiveDepth.Value = 0;
            _operationGate.Release();
        }
    }

    /// <summary>
    /// Processes a barcode scan: validates SSCC, deduplicates, and generates document lines
    /// from the pallet's stock levels.
    /// </summary>
    public async Task ProcessBarcodeAsync(string barcodeText)
    {
        // Scans are ignored until a destination exists, because the generated lines are built
        // against it.
        if (SelectedDestinationLocation == null)
            return;

        try
        {
            await ExecuteExclusiveAsync(async _ =>
            {
                BarcodeParseResult parseResult = await _barcodeProcessor.ProcessOutgoing(barcodeText);

                // Only handling-unit barcodes with a resolved id are accepted; anything else shows
                // an error toast and adds nothing.
                if (parseResult.BarcodeType != Bralebex.Client.Processors.BarcodeType.HandlingUnit
                    || parseResult.HandlingUnitId == null)
                {
                    _toastManager.ShowError("Código de barras inválido", "", "WindowArea");
                    return;
                }

                // A handling unit counts as added if any allocation of any existing line has it as
                // origin, so scanning the same pallet twice leaves the document unchanged.
                bool alreadyAdded = Document.DocumentLines.Any(line =>
                    line.DocumentLineAllocations.Any(allocation =>
                        allocation.OriginHandlingUnit?.Id == parseResult.HandlingUnitId));

                if (alreadyAdded)
                {
                    _toastManager.ShowError("Unidade de manuseio já adicionada", "", "WindowArea");
                    return;
                }

                List<StockLevel> stockLevels = await _inventoryService.GetStockLevelsAsync(
                    new InventoryFilter { HandlingUnitIds = [parseResult.HandlingUnitId.Value] });

                // Only stock levels with a positive Available quantity feed line generation; zero
                // or negative entries are dropped first.
                IEnumerable<DocumentLine> lines = await DocumentUtil.GenerateLinesFromStockLevels(
                    stockLevels.Where(hu => hu.Available > 0).ToList(),
                    SelectedDestinationLocation,
                    _productService);

                // Each added line raises CollectionChanged on the document's lines, which
                // re-evaluates Save and Cancel while the handler is attached.
                foreach (DocumentLine documentLine in lines)
                    Document.DocumentLines.Add(new DocumentLineModel(documentLine));

            }, CancellationToken.None);
        }
        catch (Exception ex)
        {
            // Failures from parsing, stock lookup or line generation are logged and shown in a
            // dialog instead of propagating to the text input caller.
            _logger.LogError(ex, "Erro ao processar código de barras");
            _messageDialogService.Show(
                $"Erro: {ex.Message}",
                "Erro Interno",
                MessageDialogButton.OKCancel,
                MessageDialogIcon.Error);
        }
    }

    /// <summary>
    /// Order matters: the terminal loads before the destinations are filled, and the first
    /// destination is selected only after DestinationLocations is populated. With no quick
    /// locations the selection stays null, so scans are ignored and Save stays disabled.
    /// </summary>
    protected override async Task InitializeAsync()
    {
        try
        {
            await _barcodeProcessor.InitializeAsync();

            await RefreshTerminal();
            await RefreshDataAsync();
            await PrepareNewDocumentAsync();

            SelectedDestinationLocation = DestinationLocations.FirstOrDefault();
        }
        catch (Exception e)
        {
            _messageDialogService.Show(e.Message, "Erro - TransportViewModel.InitializeAsync",
                MessageDialogButton.OKCancel, MessageDialogIcon.Warning);
        }
    }

    /// <summary>
    /// Reads the session's terminal with the quick-movement includes, then rebuilds Terminal and
    /// DestinationLocations on the UI thread, because the bound collection is cleared and refilled
    /// in place.
    /// </summary>
    protected async Task RefreshTerminal()
    {
        Terminal? terminal =  await _terminalService.FindByIdAsync(
            _sessionManager.TerminalId.Value,
            TerminalUtil.QuickMovementIncludes);

        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            Terminal = new TerminalModel(terminal);

            // Quick locations without a Location are skipped, and a null list yields an empty set
            // of destinations.
            IEnumerable<Location?> locations = (terminal.TerminalQuickLocations ?? new List<TerminalQuickLocation>())
                .Where(x => x.Location != null)
                .Select(x => x.Location);

            DestinationLocations.Clear();

            foreach (Location l in locations)
            {
                DestinationLocations.Add(l);
            }
        });
    }

    protected async Task RefreshDataAsync()
    {
        Task[] tasks =
        [
            RefreshLocationsAsync()
        ];

        await Task.WhenAll(tasks);
    }

    protected async Task RefreshLocationsAsync()
    {
        Task[] tasks = [];

        await Task.WhenAll(tasks);
    }

    protected async Task PrepareNewDocumentAsync()
    {
        // Assigning a new document fires OnDocumentChanged, which moves the CollectionChanged
        // subscription to the new lines and refreshes both commands.
        Document = new();
    }

    private void DocumentLines_CollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        CancelCommand.NotifyCanExecuteChanged();
        SaveCommand.NotifyCanExecuteChanged();
    }

    protected bool Validate()
    {
        // Save stops here without entering the gate when no destination is selected; the warning
        // dialog is the only feedback.
        if (SelectedDestinationLocation == null)
        {
            _messageDialogService.Show("Armazem destino vazio ou inválido", "Erro validação",
                MessageDialogButton.OKCancel, MessageDialogIcon.Warning);
            return false;
        }

        return true;
    }

    [RelayCommand(CanExecute = nameof(CanCancel))]
    public async Task Cancel()
    {
        // The document is cleared only after the user confirms; the lines are discarded locally
        // and nothing is sent to the document service.
        if (_messageDialogService.Show("Tem a certeza que quer limpar todas as linhas?", "Cancelar",
                MessageDialogButton.YesNo, MessageDialogIcon.Warning) == MessageDialogResult.Yes)
        {
            await PrepareNewDocumentAsync();
        }
    }

    public bool CanCancel()
    {
        // Cancel is offered only while there is at least one line to clear.
        if (Document.DocumentLines.Count == 0)
            return false;
        return true;
    }

    [RelayCommand(CanExecute = nameof(CanSave))]
    public async Task Save()
    {
        if (!Validate())
            return;

        try
        {
            await ExecuteExclusiveAsync(async _ =>
            {
                // Read inside the gate, so a pallet whose scan was still running is moved with the
                // others. One pallet can produce several lines, so the ids are deduplicated and
                // each handling unit is moved once. Every allocation is expected to carry an
                // origin handling unit id.
                List<Guid> handlingUnitIds = Document.DocumentLines
                    .SelectMany(line => line.DocumentLineAllocations)
                    .Select(allocation => allocation.OriginHandlingUnit!.Id!.Value)
                    .Distinct()
                    .ToList();

                // The move uses the terminal's series and the selected destination. The document
                // is replaced only after this call returns, so a failed move keeps the scanned
                // lines available for another attempt.
                await _documentService.MoveHandlingUnitsAsync(
                    Terminal.SeriesId.Value,
                    SelectedDestinationLocation!.Id!.Value,
                    handlingUnitIds);

                await PrepareNewDocumentAsync();

                _toastManager.Show("Movimento Efetuado com sucesso", "", "WindowArea");

            }, CancellationToken.None);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Erro ao incrementar produção");
            _messageDialogService.Show(
                $"Erro: {ex.Message}",
                "Erro Interno",
                MessageDialogButton.OKCancel,
                MessageDialogIcon.Error);
        }
    }

    /// <summary>
    /// Both conditions must hold: a destination is selected and the document has at least one line.
    /// </summary>
    public bool CanSave()
    {
        if (SelectedDestinationLocation == null)
            return false;

        if (Document.DocumentLines.Count == 0)
            return false;

        return true;
    }

    /// <summary>
    /// Keeps a single CollectionChanged subscription on the current document's lines and
    /// re-evaluates both commands, since the new document may have a different line count.
    /// </summary>
    partial void OnDocumentChanged(DocumentModel oldValue, DocumentModel newValue)
    {
        oldValue.DocumentLines.CollectionChanged -= DocumentLines_CollectionChanged;
        newValue.DocumentLines.CollectionChanged += DocumentLines_CollectionChanged;

        CancelCommand.NotifyCanExecuteChanged();
        SaveCommand.NotifyCanExecuteChanged();
    }
}
