/*
 * Backs a dialog for choosing a shipping document. Loading first fetches the document types to
 * find the one coded "EX", then loads series, customers and documents of that type side by side.
 * The initial customer and series are applied only after those lists have loaded. Confirm closes
 * the dialog with true and the chosen document, and Cancel closes it with false and null.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.DependencyInjection.Infrastructure;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;

namespace Bralebex.Client.ViewModels;

public partial class SearchOpenShippingsDialogViewModel : ObservableObject
{
    readonly ICustomerService _customerService;
    readonly IDocumentService _documentService;
    readonly IDocumentTypeService _documentTypeService;
    readonly ISeriesService _seriesService;
    List<DocumentType> _documentTypes = [];
    DocumentType _exDocumentType;
    readonly Guid? _initialCustomerId;
    readonly Guid? _initialSeriesId;
    List<Series> _series = [];

    [ObservableProperty]
    ObservableCollection<KeyValuePair<Guid?, string>> seriesOptions = [];

    [ObservableProperty]
    Guid? selectedSeriesId;

    [ObservableProperty]
    ObservableCollection<Customer> customers = [];

    [ObservableProperty]
    Customer selectedCustomer;

    [ObservableProperty]
    ObservableCollection<Document> documents = [];

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(ConfirmCommand))]
    Document selectedDocument;

    /// <summary>
    /// The flag is true only when closed by Confirm; the document is null on cancel.
    /// </summary>
    public event Action<bool, Document?>? RequestClose;

    public SearchOpenShippingsDialogViewModel(Guid? seriesId, Guid? customerId = null)
    {
        _customerService = ServiceLocator.GetRequiredService<ICustomerService>();
        _documentService = ServiceLocator.GetRequiredService<IDocumentService>();
        _documentTypeService = ServiceLocator.GetRequiredService<IDocumentTypeService>();
        _seriesService = ServiceLocator.GetRequiredService<ISeriesService>();
        _initialCustomerId = customerId;
        _initialSeriesId = seriesId;

        InitializeAsync();
    }

    async Task InitializeAsync()
    {
        _documentTypes = await _documentTypeService.GetAllAsync();
        // First throws if no type has code "EX"; this must be set before RefreshDocuments reads
        // its Id.
        _exDocumentType = _documentTypes.First(dt => dt.Code == "EX");

        await Task.WhenAll(
            RefreshSeries(),
            RefreshCustomers(),
            RefreshDocuments()
        );

        // Looked up in the loaded list by Id, so an unmatched id leaves SelectedCustomer null.
        if (_initialCustomerId is not null)
            SelectedCustomer = this.Customers.FirstOrDefault(c => c.Id == _initialCustomerId);

        if (_initialSeriesId is not null)
            SelectedSeriesId = _initialSeriesId;
    }

    public async Task RefreshSeries()
    {
        _series = await _seriesService.GetAllAsync();

        // Cleared after the await, so the previous options stay visible until the new list
        // arrives.
        SeriesOptions.Clear();
        foreach (var serie in _series)
        {
            SeriesOptions.Add(new KeyValuePair<Guid?, string>(serie.Id, serie.Name));
        }
    }

    public async Task RefreshCustomers()
    {
        Customers.Clear();
        var customers = await _customerService.GetAllAsync();
        foreach (var customer in customers)
        {
            Customers.Add(customer);
        }
    }

    public async Task RefreshDocuments()
    {
        Documents.Clear();
        // The only filter is the EX document type.
        var documentFilter = new DocumentFilter
        {
            DocumentTypeId = _exDocumentType.Id.Value,
        };
        var documents = await _documentService.GetAllAsync(filter: documentFilter);
        foreach (var document in documents)
        {
            Documents.Add(document);
        }
    }

    [RelayCommand]
    void Confirm()
    {
        // Confirm has no CanExecute method, so this check stops a close without a document.
        if (SelectedDocument is null) return;

        RequestClose?.Invoke(true, SelectedDocument);
    }

    [RelayCommand]
    void Cancel()
    {
        RequestClose?.Invoke(false, null);
    }
}
