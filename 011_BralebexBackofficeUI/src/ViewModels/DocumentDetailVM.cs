using System.Collections.ObjectModel;
using System.Windows;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bralebex.Backoffice.Services;
using Bralebex.Backoffice.UI.Views;
using Bralebex.Client.Interfaces;
using Bralebex.Client.ViewModels;
using Bralebex.Core.Entities;
using Bralebex.Core.Enums;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Models;
using Bralebex.Core.Util;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.Reporting.Interfaces;
using Bralebex.UI.Enums;
using Bralebex.UI.Interfaces;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// Creates or edits a document of one type: its header (parties, transport, locations, dates) and
/// its lines, each with the allocations (lot, handling unit, locations) that move the stock. A new
/// document starts on today's date in the type's default series and initial status; an existing
/// one is loaded with the whole graph a save writes back. Lines are typed by product reference:
/// the reference cell checks the product when it is left, and the end of the last line starts a
/// new one. Save writes the document through the document service and closes the window; the
/// status commands save it and then post it (the type's final status), confirm or cancel it (the
/// type's cancel status); Print reprints it through the document reprint dialog.
/// </summary>
public abstract partial class DocumentDetailVM : ObservableObject
{
    protected readonly IDocumentService _documentService = ServiceLocator.GetRequiredService<IDocumentService>();
    protected readonly IProductService _productService = ServiceLocator.GetRequiredService<IProductService>();
    protected readonly IBackofficeConfigurationService _backofficeConfigurationService = ServiceLocator.GetRequiredService<IBackofficeConfigurationService>();
    protected readonly IMessageDialogService _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
    private readonly ICustomerService _customerService = ServiceLocator.GetRequiredService<ICustomerService>();
    private readonly ISupplierService _supplierService = ServiceLocator.GetRequiredService<ISupplierService>();
    private readonly ICarrierService _carrierService = ServiceLocator.GetRequiredService<ICarrierService>();
    private readonly IDriverService _driverService = ServiceLocator.GetRequiredService<IDriverService>();
    private readonly IVehicleService _vehicleService = ServiceLocator.GetRequiredService<IVehicleService>();
    private readonly ILocationService _locationService = ServiceLocator.GetRequiredService<ILocationService>();
    private readonly IHandlingUnitService _handlingUnitService = ServiceLocator.GetRequiredService<IHandlingUnitService>();
    private readonly IInventoryService _inventoryService = ServiceLocator.GetRequiredService<IInventoryService>();
    private readonly IReportFileService _reportFileService = ServiceLocator.GetRequiredService<IReportFileService>();
    private readonly IDocumentTypeDocumentStatusMappingService _statusMappingService = ServiceLocator.GetRequiredService<IDocumentTypeDocumentStatusMappingService>();

    /// <summary>
    /// The initial, final and cancel statuses of this document type, from its status mappings.
    /// </summary>
    private (DocumentStatus Initial, DocumentStatus Final, DocumentStatus Cancel) _statuses;

    public Window? Window { get; set; }

    public event Action? RequestClose;

    [ObservableProperty]
    private Document document = new();

    [ObservableProperty]
    private DocumentLine? selectedLine;

    [ObservableProperty]
    private bool isBusy;

    public ObservableCollection<DocumentLine> Lines { get; } = [];

    public ObservableCollection<Customer> Customers { get; } = [];
    public ObservableCollection<Supplier> Suppliers { get; } = [];
    public ObservableCollection<Carrier> Carriers { get; } = [];
    public ObservableCollection<Driver> Drivers { get; } = [];
    public ObservableCollection<Vehicle> Vehicles { get; } = [];
    public ObservableCollection<Location> Locations { get; } = [];

    public bool IsNew => Document.Id is null;

    protected abstract Guid DocumentTypeId { get; }

    /// <summary>
    /// The role new lines take in this document type.
    /// </summary>
    protected virtual DocumentLineType NewLineType => DocumentLineType.Item;

    protected DocumentDetailVM(Guid? documentId)
    {
        _ = LoadAsync(documentId);
    }

    private async Task LoadAsync(Guid? documentId)
    {
        IsBusy = true;
        try
        {
            // The lists are filled before the document, so its references find their items.
            await LoadReferencesAsync();
            _statuses = await DocumentUtil.GetWorkflowStatusesAsync(_statusMappingService, DocumentTypeId);

            if (documentId is Guid id)
            {
                Document = await _documentService.FindByIdAsync(id, DocumentUtil.DocumentIncludes);
            }
            else
            {
                var series = await _backofficeConfigurationService.GetDefaultSeriesAsync(DocumentTypeId);
                Document = new Document
                {
                    DocumentTypeId = DocumentTypeId,
                    SeriesId = series?.Id,
                    Series = series,
                    DocumentStatusId = _statuses.Initial.Id,
                    Date = DateTime.Today
                };
            }

            ShowLines();
        }
        catch (Exception ex)
        {
            _messageDialogService.ShowError(ex.Message, "Erro ao carregar o documento");
        }
        finally
        {
            IsBusy = false;
        }
    }

    /// <summary>
    /// Puts the document's lines in the grid, with an empty one to type in when it has none.
    /// </summary>
    private void ShowLines()
    {
        Lines.Clear();
        foreach (var line in (Document.DocumentLines ?? []).OrderBy(l => l.LineNumber))
            Lines.Add(line);

        if (Lines.Count == 0)
            AddLine();
    }

    /// <summary>
    /// The parties, transport and locations the header offers.
    /// </summary>
    protected virtual async Task LoadReferencesAsync()
    {
        var customers = _customerService.GetAllAsync();
        var suppliers = _supplierService.GetAllAsync();
        var carriers = _carrierService.GetAllAsync();
        var drivers = _driverService.GetAllAsync();
        var vehicles = _vehicleService.GetAllAsync();
        var locations = _locationService.GetAllAsync();
        await Task.WhenAll(customers, suppliers, carriers, drivers, vehicles, locations);

        foreach (var item in await customers) Customers.Add(item);
        foreach (var item in await suppliers) Suppliers.Add(item);
        foreach (var item in await carriers) Carriers.Add(item);
        foreach (var item in await drivers) Drivers.Add(item);
        foreach (var item in await vehicles) Vehicles.Add(item);
        foreach (var item in await locations) Locations.Add(item);
    }

    [RelayCommand]
    private void AddLine() => AddLine(new DocumentLine { DocumentLineType = NewLineType });

    private void AddLine(DocumentLine line)
    {
        line.DocumentId = Document.Id;
        line.LineNumber = Lines.Count == 0 ? 1 : Lines.Max(l => l.LineNumber) + 1;
        Lines.Add(line);
        SelectedLine = line;
    }

    /// <summary>
    /// Enters a line of the given role for the product with the reference typed apart from the
    /// grid (the by-product of a production order or lot), leaving the other lines as they are.
    /// Returns false when no product has that reference.
    /// </summary>
    protected async Task<bool> AddLineAsync(string reference, DocumentLineType lineType)
    {
        var line = new DocumentLine { DocumentLineType = lineType, ProductReference = reference };
        if (!await FillLineAsync(line))
            return false;

        AddLine(line);
        return true;
    }

    /// <summary>
    /// Checks the product reference typed in the selected line and fills the line from the
    /// product. Returns false, leaving the focus on the cell, when no product has that reference.
    /// </summary>
    public async Task<bool> OnReferenceLostFocus()
    {
        var line = SelectedLine;
        if (line is null || string.IsNullOrWhiteSpace(line.ProductReference))
            return true;

        if (!await FillLineAsync(line))
            return false;

        ShowLine(line);
        return true;
    }

    /// <summary>
    /// Fills the line from the product with the line's reference; false, with a message, when
    /// there is none.
    /// </summary>
    private async Task<bool> FillLineAsync(DocumentLine line)
    {
        var product = await _productService.FindByReferenceAsync(line.ProductReference.Trim(), ProductUtil.MinimalIncludes);
        if (product is null)
        {
            _messageDialogService.ShowError($"Não existe nenhum produto com a referência '{line.ProductReference}'.", "Produto");
            return false;
        }

        line.Product = product;
        line.ProductId = product.Id;
        line.ProductReference = product.Reference;
        line.Description = product.Name;
        line.UOM = product.UOM;
        line.UOMId = product.UOMId;
        line.UOMName = product.UOM?.Name;
        line.UOMAbbreviation = product.UOM?.Abbreviation;
        line.MainUOMId = product.UOMId;
        line.GTIN = product.GTIN;
        return true;
    }

    /// <summary>
    /// A line does not tell of its own changes, so it is put back in its place for the grid to
    /// show them.
    /// </summary>
    private void ShowLine(DocumentLine line)
    {
        Lines[Lines.IndexOf(line)] = line;
        SelectedLine = line;
    }

    /// <summary>
    /// Starts a new line after the last one, unless the last line has no product yet.
    /// </summary>
    public Task<bool> OnEndOfLine()
    {
        var last = Lines.LastOrDefault();
        if (last is not null && last.ProductId is null)
            return Task.FromResult(false);

        AddLine();
        return Task.FromResult(true);
    }

    [RelayCommand]
    public void RemoveLine()
    {
        if (SelectedLine is null)
            return;

        Lines.Remove(SelectedLine);
        SelectedLine = Lines.LastOrDefault();
    }

    /// <summary>
    /// Adds the lines of the origin document (an order, a physical receipt) that the search picks,
    /// each linked to its origin line. The search is given the origin documents and lines already
    /// here, which it leaves out.
    /// </summary>
    protected async Task AddLinesFromAsync(Func<Dictionary<Guid, List<Guid>>, Document?> search)
    {
        var preSelected = Lines.Where(l => l.OriginDocumentId is not null && l.OriginDocumentLineId is not null)
            .GroupBy(l => l.OriginDocumentId!.Value)
            .ToDictionary(g => g.Key, g => g.Select(l => l.OriginDocumentLineId!.Value).ToList());
        if (search(preSelected)?.Id is not Guid originId)
            return;

        var origin = await _documentService.FindByIdAsync(originId, DocumentUtil.DocumentIncludes);
        Document.RelatedDocumentId ??= originId;
        foreach (var originLine in (origin.DocumentLines ?? []).OrderBy(l => l.LineNumber))
        {
            Lines.Add(new DocumentLine
            {
                DocumentId = Document.Id,
                DocumentLineType = NewLineType,
                LineNumber = Lines.Select(l => l.LineNumber).DefaultIfEmpty().Max() + 1,
                OriginDocumentId = originId,
                OriginDocumentLineId = originLine.Id,
                OriginDocumentLineNumber = originLine.LineNumber,
                ProductId = originLine.ProductId,
                Product = originLine.Product,
                ProductReference = originLine.ProductReference,
                Description = originLine.Description,
                UOMId = originLine.UOMId,
                UOMName = originLine.UOMName,
                UOMAbbreviation = originLine.UOMAbbreviation,
                MainUOMId = originLine.MainUOMId,
                GTIN = originLine.GTIN,
                OrderedQuantity = originLine.Quantity,
                Quantity = originLine.Quantity
            });
        }
    }

    /// <summary>
    /// Edits the selected line's allocations in the line dialog. The handling units offered are
    /// those the document already moves and those holding stock at its origin location.
    /// </summary>
    [RelayCommand]
    public async Task EditLine()
    {
        if (SelectedLine is not { ProductId: not null } line)
            return;

        var handlingUnitIds = Lines.SelectMany(l => l.DocumentLineAllocations ?? [])
            .SelectMany(a => new[] { a.OriginHandlingUnitId, a.DestinationHandlingUnitId })
            .OfType<Guid>().Distinct().ToList();
        List<HandlingUnit> handlingUnits = handlingUnitIds.Count == 0 ? [] : await _handlingUnitService.GetByIdsAsync(handlingUnitIds);
        if (Document.OriginLocationId is Guid originId)
        {
            var stock = await _inventoryService.GetStockLevelsAsync(new InventoryFilter { LocationIds = [originId], HasHandlingUnit = true }, false, false);
            handlingUnits.AddRange(stock.Select(s => s.HandlingUnit).Where(h => h?.Id is not null && handlingUnits.All(u => u.Id != h.Id)).DistinctBy(h => h.Id));
        }

        new DocumentLineDetailDialog(false, new DocumentModel(Document), line, handlingUnits) { Owner = Window }.ShowDialog();
        ShowLine(line);
    }

    /// <summary>
    /// Writes the document with the lines that have a product, then holds what the server saved
    /// (ids, number, barcode); false when the service refused it.
    /// </summary>
    private async Task<bool> SaveCoreAsync()
    {
        var lines = Lines.Where(l => l.ProductId is not null).ToList();
        foreach (var line in lines)
            line.MainUOMQuantity = line.Quantity;

        Document.DocumentLines = lines;

        // The names the document keeps of its transport, and the ids edited in this window over
        // the references it was loaded with (the server takes a loaded reference's id first).
        Document.CarrierName = Carriers.FirstOrDefault(c => c.Id == Document.CarrierId)?.Name ?? Document.CarrierName;
        Document.DriverName = Drivers.FirstOrDefault(d => d.Id == Document.DriverId)?.Name ?? Document.DriverName;
        var vehicle = Vehicles.FirstOrDefault(v => v.Id == Document.VehicleId);
        (Document.VehicleModel, Document.VehicleLicensePlate) = (vehicle?.Model ?? Document.VehicleModel, vehicle?.LicensePlate ?? Document.VehicleLicensePlate);
        (Document.Customer, Document.Supplier, Document.Carrier, Document.Driver, Document.Vehicle) = (null, null, null, null, null);
        (Document.OriginLocation, Document.DestinationLocation, Document.EggGrader) = (null, null, null);
        foreach (var allocation in lines.SelectMany(l => l.DocumentLineAllocations ?? []))
        {
            (allocation.Lot, allocation.OriginLocation, allocation.DestinationLocation) = (null, null, null);
            (allocation.OriginHandlingUnit, allocation.DestinationHandlingUnit) = (null, null);
        }

        IsBusy = true;
        try
        {
            Document = await _documentService.FindByIdAsync(await _documentService.SaveDocumentAsync(Document), DocumentUtil.DocumentIncludes);
            ShowLines();
            return true;
        }
        catch (Exception ex)
        {
            _messageDialogService.ShowError(ex.Message, "Erro ao guardar o documento");
            return false;
        }
        finally
        {
            IsBusy = false;
        }
    }

    [RelayCommand]
    public async Task Save()
    {
        if (await SaveCoreAsync())
            RequestClose?.Invoke();
    }

    /// <summary>
    /// Saves the document and moves it to the status with the given code: confirming (confirmed)
    /// or sending (in transit).
    /// </summary>
    [RelayCommand]
    public async Task SetStatus(string statusCode)
    {
        if (await SaveCoreAsync())
            await ChangeStatusAsync(statusCode);
    }

    /// <summary>
    /// Saves the document and posts it: moves it to its type's final status.
    /// </summary>
    [RelayCommand]
    public Task Finish() => SetStatus(_statuses.Final.Code);

    /// <summary>
    /// Cancels a stored document: its stock movements no longer count.
    /// </summary>
    [RelayCommand]
    public async Task CancelDocument()
    {
        if (IsNew)
            return;

        if (_messageDialogService.Show("Anular o documento?", "Anular", MessageDialogButton.YesNo, MessageDialogIcon.Question) != MessageDialogResult.Yes)
            return;

        await ChangeStatusAsync(_statuses.Cancel.Code);
    }

    private async Task ChangeStatusAsync(string statusCode)
    {
        try
        {
            await _documentService.SetDocumentStatusAsync(Document.Id!.Value, statusCode);
        }
        catch (Exception ex)
        {
            _messageDialogService.ShowError(ex.Message, "Erro ao mudar o estado do documento");
            return;
        }

        RequestClose?.Invoke();
    }

    /// <summary>
    /// Opens the reprint dialog on the documents of this type received at this document's
    /// destination on its date, printing to this workstation's document printer with the first
    /// document report.
    /// </summary>
    [RelayCommand]
    public async Task Print()
    {
        if (IsNew || Document.DocumentType is null)
        {
            _messageDialogService.ShowError("Guarde o documento antes de o imprimir.", "Imprimir");
            return;
        }

        var printer = ServiceLocator.GetRequiredService<BackofficeWorkstationManager>().Current?.DocumentPrinterName;
        var report = (await _reportFileService.GetByTypeIdAsync(ReportType.Documents)).FirstOrDefault();
        if (string.IsNullOrWhiteSpace(printer) || report is null)
        {
            _messageDialogService.ShowError("A impressão de documentos não está configurada neste posto.", "Imprimir");
            return;
        }

        var destination = Locations.FirstOrDefault(l => l.Id == Document.DestinationLocationId);
        var viewModel = new ReprintDocumentViewModel(Document.DocumentType, printer, report.Id, [.. Locations], destination);
        // The list is read for the selected warehouse, so the date is set only when there is one.
        if (destination is not null)
            viewModel.SelectedDate = Document.Date.Date;
        ServiceLocator.GetRequiredService<Func<ReprintDocumentViewModel, IReprintDocumentDialog>>()(viewModel).ShowDialog();
    }

    [RelayCommand]
    public void Cancel() => RequestClose?.Invoke();
}
