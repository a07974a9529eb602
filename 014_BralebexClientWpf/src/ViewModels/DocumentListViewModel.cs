/*
 * Keeps the document type and the two callbacks given by the screen that owns the list.
 * InitializeAsync finds the session's terminal and its series, then loads the list. After that the
 * list reloads when a document change event arrives, when ShowCanceled flips, and after the New
 * and Open callbacks finish. Each reload replaces Items and puts the selection back on the same
 * document id.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bralebex.Client.Managers;
using Bralebex.Client.ViewModels;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.Events.Events;
using Bralebex.Events.Interfaces;
using Bralebex.UI.Enums;
using Bralebex.UI.Interfaces;

namespace Bralebex.Client.Wpf.ViewModels;

/// <summary>
/// A terminal screen that lists the documents of one type in the terminal's series, newest first,
/// with the cancelled ones left out unless asked for. New starts the screen's own way of creating a
/// document and Open shows the chosen one; the list follows the document changes the server
/// reports.
/// </summary>
public partial class DocumentListViewModel : ViewModelBase
{
    private readonly IDocumentService _documentService;
    private readonly IEntityEventStore _entityEventStore;
    private readonly IMessageDialogService _messageDialogService;
    private readonly ITerminalService _terminalService;
    private readonly SessionManager _sessionManager;

    private readonly Guid _documentTypeId;
    private readonly Func<Task> _createDocument;
    private readonly Func<Guid, Task> _openDocument;

    /// <summary>
    /// Series of the session's terminal, set in InitializeAsync; it stays null if the terminal is
    /// not found or has no series.
    /// </summary>
    private Guid? _seriesId;

    public ObservableCollection<Document> Items { get; } = [];

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(OpenCommand))]
    public partial Document? SelectedItem { get; set; }

    [ObservableProperty]
    public partial bool ShowCanceled { get; set; }

    public DocumentListViewModel(Guid documentTypeId, Func<Task> createDocument, Func<Guid, Task> openDocument)
    {
        _documentService = ServiceLocator.GetRequiredService<IDocumentService>();
        _entityEventStore = ServiceLocator.GetRequiredService<IEntityEventStore>();
        _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
        _terminalService = ServiceLocator.GetRequiredService<ITerminalService>();
        _sessionManager = ServiceLocator.GetRequiredService<SessionManager>();

        _documentTypeId = documentTypeId;
        _createDocument = createDocument;
        _openDocument = openDocument;

        // Events that arrive before initialization are ignored, since InitializeAsync loads the
        // list itself; each later one reloads the whole list without being awaited.
        _entityEventStore.RegisterHandler<EntityChangedEvent<Document, Guid>>(evt =>
        {
            if (IsInitialized)
            {
                _ = RefreshItemsAsync();
            }
        });
    }

    protected override async Task InitializeAsync()
    {
        try
        {
            // A session without a terminal throws here and ends in the same error message as a
            // failed load.
            var terminal = await _terminalService.FindByIdAsync(_sessionManager.TerminalId ?? throw new InvalidOperationException("Sessão sem terminal"));
            _seriesId = terminal?.SeriesId;
            await RefreshItemsAsync();
        }
        catch (Exception ex)
        {
            _messageDialogService.Show($"Erro ao carregar documentos: {ex.Message}", "Erro", MessageDialogButton.OK, MessageDialogIcon.Error);
        }
    }

    /// <summary>
    /// Toggling before initialization only changes the filter the first load will use.
    /// </summary>
    partial void OnShowCanceledChanged(bool value)
    {
        if (IsInitialized)
        {
            _ = RefreshItemsAsync();
        }
    }

    private async Task RefreshItemsAsync()
    {
        var filter = new DocumentFilter
        {
            DocumentTypeId = _documentTypeId,
            SeriesId = _seriesId,
            ExcludedDocumentStatusIds = ShowCanceled ? null : [DocumentStatus.CanceledId],
        };
        string[] includes = [nameof(Document.DocumentStatus), nameof(Document.Customer), nameof(Document.Supplier)];

        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            var documents = await _documentService.GetAllAsync(null, filter, includes);
            // The selected id is read before Items is cleared; if that document is gone after the
            // reload, the selection becomes null and Open is disabled.
            var selectedId = SelectedItem?.Id;

            Items.Clear();
            foreach (var document in documents.OrderByDescending(d => d.Date))
            {
                Items.Add(document);
            }

            SelectedItem = Items.FirstOrDefault(d => d.Id == selectedId);
        });
    }

    [RelayCommand]
    private async Task Refresh()
    {
        await RefreshItemsAsync();
    }

    [RelayCommand]
    private async Task New()
    {
        // Reloads only after the callback completes, so a document it created shows up in the
        // list.
        await _createDocument();
        await RefreshItemsAsync();
    }

    [RelayCommand(CanExecute = nameof(CanOpen))]
    private async Task Open()
    {
        if (SelectedItem?.Id is not { } documentId)
        {
            return;
        }

        await _openDocument(documentId);
        await RefreshItemsAsync();
    }

    /// <summary>
    /// Re-evaluated whenever SelectedItem changes.
    /// </summary>
    private bool CanOpen() => SelectedItem?.Id != null;
}
