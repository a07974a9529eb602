/*
 * Registers an egg collection on a terminal as one pallet. InitializeAsync loads the session's
 * terminal with its series and location, plus the raw egg lot type, the pallet unit type and the
 * finished status. It also loads the active egg houses under the terminal location's parent, then
 * fills today's entries. Choosing a house reloads the product list through
 * OnSelectedEggHouseChanged. Save checks the house and lay date, creates the pallet, finds or
 * saves the lot, and saves a GR document that puts the quantity on that pallet. It then optionally
 * syncs, prints a label, and refreshes Entries.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bralebex.Client.Interfaces;
using Bralebex.Client.Managers;
using Bralebex.Client.Services;
using Bralebex.Client.ViewModels;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Util;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.UI.Enums;
using Bralebex.UI.Interfaces;
using Microsoft.Extensions.Logging;

namespace Bralebex.Client.Wpf.ViewModels;

/// <summary>
/// Terminal screen "eggEntry": eggs collected in an egg house of the terminal's building are
/// entered as one pallet. Saving creates the pallet, the hatchery lot of the house's producer and
/// lay date, and a finished GR document that puts the eggs on the pallet in the house; the pallet
/// label is then printed. The pallet then waits there for transport.
/// </summary>
public partial class StockEntryViewModel : ViewModelBase
{
    private readonly DocumentPrintingService _documentPrintingService;
    private readonly IDocumentService _documentService;
    private readonly IDocumentSynchronizer _documentSynchronizer;
    private readonly IDocumentStatusService _documentStatusService;
    private readonly IHandlingUnitService _handlingUnitService;
    private readonly IHandlingUnitTypeService _handlingUnitTypeService;
    private readonly ILocationService _locationService;
    private readonly ILogger<StockEntryViewModel> _logger;
    private readonly ILotService _lotService;
    private readonly ILotTypeService _lotTypeService;
    private readonly IMessageDialogService _messageDialogService;
    private readonly IProductService _productService;
    private readonly ISequenceCounterService _sequenceCounterService;
    private readonly ITerminalService _terminalService;
    private readonly IToastManager _toastManager;
    private readonly SessionManager _sessionManager;

    /// <summary>
    /// These hold no value until InitializeAsync succeeds, and Save and RefreshEntriesAsync rely on
    /// them being set.
    /// </summary>
    private Terminal _terminal = null!;
    private Series _series = null!;
    private LotType _lotType = null!;
    private HandlingUnitType _palletHandlingUnitType = null!;
    private DocumentStatus _finishedDocumentStatus = null!;

    public ObservableCollection<Location> EggHouses { get; } = [];

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(SaveCommand))]
    public partial Location? SelectedEggHouse { get; set; }

    public ObservableCollection<Product> Products { get; } = [];

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(SaveCommand))]
    public partial Product? SelectedProduct { get; set; }

    /// <summary>
    /// The lay date defaults to today. Save refuses a later date and uses only the date part.
    /// </summary>
    [ObservableProperty]
    public partial DateTime LayDate { get; set; } = DateTime.Today;

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(SaveCommand))]
    public partial decimal Quantity { get; set; }

    /// <summary>
    /// The entries of today in the terminal's series, newest first.
    /// </summary>
    public ObservableCollection<Document> Entries { get; } = [];

    public StockEntryViewModel()
    {
        _documentPrintingService = ServiceLocator.GetRequiredService<DocumentPrintingService>();
        _documentService = ServiceLocator.GetRequiredService<IDocumentService>();
        _documentSynchronizer = ServiceLocator.GetRequiredService<IDocumentSynchronizer>();
        _documentStatusService = ServiceLocator.GetRequiredService<IDocumentStatusService>();
        _handlingUnitService = ServiceLocator.GetRequiredService<IHandlingUnitService>();
        _handlingUnitTypeService = ServiceLocator.GetRequiredService<IHandlingUnitTypeService>();
        _locationService = ServiceLocator.GetRequiredService<ILocationService>();
        _logger = ServiceLocator.GetRequiredService<ILogger<StockEntryViewModel>>();
        _lotService = ServiceLocator.GetRequiredService<ILotService>();
        _lotTypeService = ServiceLocator.GetRequiredService<ILotTypeService>();
        _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
        _productService = ServiceLocator.GetRequiredService<IProductService>();
        _sequenceCounterService = ServiceLocator.GetRequiredService<ISequenceCounterService>();
        _terminalService = ServiceLocator.GetRequiredService<ITerminalService>();
        _toastManager = ServiceLocator.GetRequiredService<IToastManager>();
        _sessionManager = ServiceLocator.GetRequiredService<SessionManager>();
    }

    protected override async Task InitializeAsync()
    {
        try
        {
            // Initialization stops with an exception if the session has no terminal, the terminal
            // is unknown, or it lacks a series or location. The message goes to the dialog and the
            // lists stay empty.
            _terminal = await _terminalService.FindByIdAsync(
                _sessionManager.TerminalId ?? throw new InvalidOperationException("Sessão sem terminal"),
                [nameof(Terminal.Series), nameof(Terminal.Location)])
                ?? throw new Exception("Terminal não encontrado");
            _series = _terminal.Series ?? throw new Exception("Terminal sem série definida");
            var location = _terminal.Location ?? throw new Exception("Terminal sem local definido");

            // First throws if the lot type, pallet type or finished status is not configured,
            // which also ends initialization in the dialog.
            _lotType = (await _lotTypeService.GetAllAsync()).First(lt => lt.Id == LotType.RawEggId);
            _palletHandlingUnitType = (await _handlingUnitTypeService.GetAllAsync()).First(hut => hut.Code == HandlingUnitType.PalletCode);
            _finishedDocumentStatus = (await _documentStatusService.GetAllAsync()).First(ds => ds.Code == DocumentStatus.FinishedCode);

            // The egg houses of the terminal's building, with their producer and its system.
            var eggHouses = await _locationService.GetAllAsync(filter: new LocationFilter
            {
                ParentId = location.ParentId ?? location.Id,
                InEggHouse = true,
                IsActive = true,
            }, includes: [nameof(Location.EggProducerSite), $"{nameof(Location.EggProducerSite)}.{nameof(EggProducerSite.EggProductionSystem)}"]);

            // Houses are added in name order, so the default selection is the first house by name.
            await _uiThreadHelper.RunOnUIThreadAsync(() =>
            {
                EggHouses.Clear();
                foreach (var eggHouse in eggHouses.OrderBy(l => l.Name))
                {
                    EggHouses.Add(eggHouse);
                }

                // Setting the selection triggers OnSelectedEggHouseChanged, which loads that
                // house's products.
                SelectedEggHouse = EggHouses.FirstOrDefault();
            });

            // This runs last because it needs _series, which is set above.
            await RefreshEntriesAsync();
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Erro ao inicializar a entrada de ovos");
            _messageDialogService.Show($"Erro ao inicializar: {ex.Message}", "Erro Interno", MessageDialogButton.OK, MessageDialogIcon.Error);
        }
    }

    partial void OnSelectedEggHouseChanged(Location? value)
    {
        // This call is not awaited. The product load runs in the background and replaces Products
        // when it finishes.
        _ = RefreshProductsAsync(value);
    }

    /// <summary>
    /// Raw egg products of the house's production system, without defect.
    /// </summary>
    private async Task RefreshProductsAsync(Location? eggHouse)
    {
        // A house without a producer site or production system gets an empty product list.
        // SelectedProduct then becomes null, which disables Save.
        var eggProductionSystemId = eggHouse?.EggProducerSite?.EggProductionSystemId;
        var products = eggProductionSystemId == null
            ? []
            : await _productService.GetAllAsync(filter: new ProductFilter
            {
                ProductTypeIds = [ProductType.RawEggId],
                EggProductionSystemIds = [eggProductionSystemId.Value],
            }, includes: ProductUtil.MinimalIncludes) ?? [];

        await _uiThreadHelper.RunOnUIThreadAsync(() =>
        {
            Products.Clear();
            // Products with an egg defect are left out, and the rest are listed by name. The first
            // one is selected by default.
            foreach (var product in products.Where(p => p.EggDefectId == null).OrderBy(p => p.Name))
            {
                Products.Add(product);
            }

            SelectedProduct = Products.FirstOrDefault();
        });
    }

    private async Task RefreshEntriesAsync()
    {
        // Only GR documents in this terminal's series, filtered on today's date, are listed. Their
        // destination location is loaded for display.
        var documents = await _documentService.GetAllAsync(null, new DocumentFilter
        {
            DocumentTypeId = DocumentType.GRId,
            SeriesId = _series.Id,
            Date = DateTime.Today,
        }, [nameof(Document.DestinationLocation)]);

        await _uiThreadHelper.RunOnUIThreadAsync(() =>
        {
            Entries.Clear();
            // Entries are shown newest first by document date and time.
            foreach (var document in documents.OrderByDescending(d => d.Date))
            {
                Entries.Add(document);
            }
        });
    }

    [RelayCommand(CanExecute = nameof(CanSave))]
    private async Task Save()
    {
        // CanSave guarantees that both selections are set when the command runs.
        var eggHouse = SelectedEggHouse!;
        var product = SelectedProduct!;
        var producerSite = eggHouse.EggProducerSite;
        // The house needs a producer site with a loaded production system, because the lot is
        // built from them.
        if (producerSite?.EggProductionSystem == null)
        {
            _messageDialogService.Show("Pavilhão sem produtor ou sistema de produção", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Warning);
            return;
        }

        // Only the date part is compared, so any time today passes and tomorrow is refused.
        if (LayDate.Date > DateTime.Today)
        {
            _messageDialogService.Show("Data de postura no futuro", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Warning);
            return;
        }

        try
        {
            IsBusy = true;

            // CreateLpnAsync receives the series, today's date, the house, the pallet type and the
            // sequence counter service, and returns the new pallet's id. The pallet is read back
            // so its identifier can be shown in the toast and printed on the label.
            var handlingUnitId = await HandlingUnitUtil.CreateLpnAsync(_series, DateTime.Today, eggHouse, _palletHandlingUnitType.Id!.Value, _sequenceCounterService, _handlingUnitService);
            var handlingUnit = await _handlingUnitService.FindByIdAsync(handlingUnitId)
                ?? throw new Exception("Palete não encontrada");

            // The lot is first built in memory only to get its code. The lookup below reuses a
            // saved lot with the same product and code, and saves this one only when none exists.
            var lot = LotUtil.CreateHatcheryLot(_lotType, _series, product, LayDate.Date, producerSite.EggProductionSystem, producerSite.Code);
            // The pallets of one house, product and lay date share their hatchery lot.
            var lotId = (await _lotService.GetAllAsync(filter: new LotFilter { ProductId = product.Id, Code = lot.Code })).FirstOrDefault()?.Id
                ?? await _lotService.SaveAsync(lot);

            // The document is saved already finished, from the house's parent location to the
            // house. Its single line and single allocation put the whole Quantity, with the lot
            // found above, on the new pallet in the house.
            var document = new Document
            {
                DocumentTypeId = DocumentType.GRId,
                DocumentStatusId = _finishedDocumentStatus.Id,
                SeriesId = _series.Id,
                Date = DateTime.Now,
                LayDate = LayDate.Date,
                OriginLocationId = eggHouse.ParentId,
                DestinationLocationId = eggHouse.Id,
                TotalQuantity = Quantity,
                DocumentLines =
                [
                    new DocumentLine
                    {
                        LineNumber = 1,
                        ProductId = product.Id,
                        Product = product,
                        Description = product.Name,
                        UOMId = product.UOMId,
                        UOM = product.UOM,
                        Quantity = Quantity,
                        DocumentLineAllocations =
                        [
                            new DocumentLineAllocation
                            {
                                ProductId = product.Id,
                                Product = product,
                                UOMId = product.UOMId,
                                UOM = product.UOM,
                                Quantity = Quantity,
                                LotId = lotId,
                                DestinationLocationId = eggHouse.Id,
                                DestinationLocation = eggHouse,
                                DestinationHandlingUnitId = handlingUnit.Id,
                                DestinationHandlingUnit = handlingUnit,
                            },
                        ],
                    },
                ],
            };

            // From here on the pallet and document exist. An error in syncing or printing still
            // reaches the catch and shows an error, even though the entry was saved.
            var documentId = await _documentService.SaveDocumentAsync(document);
            _toastManager.ShowSuccess($"Palete {handlingUnit.HandlingUnitIdentifier} registada", "Entrada de ovos");

            // A terminal that works offline sends the entry to the server at once when connected.
            if (_sessionManager.HasOfflineSupport)
            {
                await _documentSynchronizer.TrySyncDocument(documentId);
            }

            // Labels are printed only when the terminal has both a label printer and a label
            // report. A copy count of zero or less still prints one copy; for example, 0 becomes
            // Math.Max(0, 1) = 1.
            if (!string.IsNullOrWhiteSpace(_terminal.PalletLabelPrinter) && !string.IsNullOrWhiteSpace(_terminal.PalletLabelReport))
            {
                await _documentPrintingService.PrintPalletLabels(documentId, _terminal.PalletLabelPrinter, _terminal.PalletLabelReport, Math.Max(_terminal.PalletLabelNumCopies, 1), [handlingUnit.HandlingUnitIdentifier]);
            }

            // Setting Quantity to 0 disables Save until a new quantity is typed, while the house,
            // product and lay date stay as they are. The refreshed list then shows the new entry.
            Quantity = 0;
            await RefreshEntriesAsync();
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Erro ao registar a entrada de ovos");
            _messageDialogService.Show($"Erro ao gravar: {ex.Message}", "Erro", MessageDialogButton.OK, MessageDialogIcon.Error);
        }
        finally
        {
            IsBusy = false;
        }
    }

    /// <summary>
    /// The house's producer and system, and the lay date, are checked inside Save, where a warning
    /// can be shown instead.
    /// </summary>
    private bool CanSave() => SelectedEggHouse != null && SelectedProduct != null && Quantity > 0;
}
