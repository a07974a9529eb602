/*
 * Loads every document of the type with code "EC", including its lines and each line's product,
 * and keeps those with at least one line in an observable collection for binding. The constructor
 * resolves its services from the service locator and blocks until that load ends. Cancel raises
 * RequestClose with false and no document.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.Events.Interfaces;

namespace Bralebex.Client.ViewModels;

public partial class DocumentECFulfillmentViewModel : ObservableObject
{
    private readonly IDocumentService _documentService;
    private readonly IDocumentLineService _documentLineService;
    private readonly IDocumentTypeService _documentTypeService;
    private readonly ICustomerService _customerService;
    private readonly ISeriesService _seriesService;
    private readonly IEntityEventStore _entityEventStore;
    private DocumentType _ecDocumentType;

    public ObservableCollection<Document> Documents { get; } = new();

    /// <summary>
    /// The flag and document go to the listener; Cancel sends false and null.
    /// </summary>
    public event Action<bool, Document?>? RequestClose;

    public DocumentECFulfillmentViewModel()
    {
        _documentService = ServiceLocator.GetRequiredService<IDocumentService>();
        _documentLineService = ServiceLocator.GetRequiredService<IDocumentLineService>();
        _documentTypeService = ServiceLocator.GetRequiredService<IDocumentTypeService>();
        _customerService = ServiceLocator.GetRequiredService<ICustomerService>();
        _seriesService = ServiceLocator.GetRequiredService<ISeriesService>();
        _entityEventStore = ServiceLocator.GetRequiredService<IEntityEventStore>();

        // Runs the load on a thread-pool thread and blocks until it finishes, so any load failure
        // surfaces here wrapped in an AggregateException.
        Task.Run(async () => await LoadDataAsync()).Wait();
    }

    private async Task LoadDataAsync()
    {
        var documentTypes = await _documentTypeService.GetAllAsync();
        // First throws if no type has code "EC"; the found type's Id later filters the documents.
        _ecDocumentType = documentTypes.First(t => t.Code == "EC");

        await RefreshDataAsync();
        await RefreshDocuments();
    }

    private static async Task RefreshDataAsync()
    {
        await Task.CompletedTask;
    }

    private async Task RefreshDocuments()
    {
        var docs = await _documentService.GetAllAsync(
            includes: ["DocumentLines", "DocumentLines.Product"],
            filter: new DocumentFilter { DocumentTypeId = _ecDocumentType.Id!.Value });

        // Clearing first makes a repeated refresh replace the list rather than append to it.
        Documents.Clear();
        // Documents with null or empty line lists are skipped, so three EC documents where one has
        // no lines give two entries.
        foreach (var doc in docs)
            if (doc.DocumentLines != null && doc.DocumentLines.Count != 0)
                Documents.Add(doc);
    }

    [RelayCommand]
    public async Task Cancel()
    {
        RequestClose?.Invoke(false, null);
        await Task.CompletedTask;
    }

    [RelayCommand(CanExecute = nameof(CanConfirm))]
    public async Task Confirm()
    {
        await Task.CompletedTask;
    }

    private static bool CanConfirm() => true;
}
