using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.Events.Events;
using Bralebex.Events.Interfaces;
using Bralebex.UI.Interfaces;

namespace Bralebex.Client.Wpf.ViewModels;

/// <summary>
/// Lists the physical receipts of finished product (RF), newest first, of one supplier or of all
/// suppliers, and closes with the chosen receipt.
/// </summary>
public partial class DocumentRFSearchViewModel : ObservableObject
{
    private readonly IDocumentService _documentService;
    private readonly IEntityEventStore _entityEventStore;
    private readonly IUIThreadHelper _uiThreadHelper;

    private readonly Supplier? _supplier;

    /// <summary>
    /// Invoked with (true, document) on confirm and (false, null) on cancel.
    /// </summary>
    public Action<bool, Document?>? RequestClose;

    public ObservableCollection<Document> Items { get; } = [];

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(ConfirmCommand))]
    public partial Document? SelectedItem { get; set; }

    [ObservableProperty]
    public partial string SearchQuery { get; set; } = string.Empty;

    public DocumentRFSearchViewModel(Supplier? supplier = null)
    {
        _documentService = ServiceLocator.GetRequiredService<IDocumentService>();
        _entityEventStore = ServiceLocator.GetRequiredService<IEntityEventStore>();
        _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();

        _supplier = supplier;

        _entityEventStore.RegisterHandler<EntityChangedEvent<Document, Guid>>(evt =>
        {
            _ = RefreshItemsAsync();
        });

        _ = RefreshItemsAsync();
    }

    public async Task RefreshItemsAsync()
    {
        // The supplier is loaded because the list shows its name.
        string[] includes = [nameof(Document.Supplier)];
        var filter = new DocumentFilter
        {
            DocumentTypeId = DocumentType.RFId,
            SupplierId = _supplier?.Id,
        };

        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            var documents = await _documentService.GetAllAsync(SearchQuery, filter, includes);
            var selectedId = SelectedItem?.Id;

            Items.Clear();
            foreach (var document in documents.OrderByDescending(d => d.CreatedAt))
            {
                Items.Add(document);
            }

            SelectedItem = Items.FirstOrDefault(d => d.Id == selectedId);
        });
    }

    [RelayCommand]
    private async Task Search()
    {
        await RefreshItemsAsync();
    }

    [RelayCommand]
    private void Cancel()
    {
        RequestClose?.Invoke(false, null);
    }

    [RelayCommand(CanExecute = nameof(CanConfirm))]
    private void Confirm()
    {
        if (SelectedItem == null)
        {
            return;
        }

        RequestClose?.Invoke(true, SelectedItem);
    }

    private bool CanConfirm() => SelectedItem != null;

    [RelayCommand]
    private void GridDoubleClick()
    {
        Confirm();
    }
}
