/*
 * Starts loading the document at construction without waiting, and publishes it as DocumentModel
 * on the UI thread, which enables Confirm. A failed load, or one that finds no document, shows an
 * error and raises RequestClose with false. Confirm and Cancel only raise RequestClose with true
 * or false.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Models;
using Bralebex.Core.Util;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.UI.Enums;
using Bralebex.UI.Interfaces;

namespace Bralebex.Client.Wpf.ViewModels;

/// <summary>
/// Shows an origin document (its header and lines) before a terminal document is made from it;
/// Confirm closes with true to go on, Cancel with false.
/// </summary>
public abstract partial class DocumentPreviewViewModelBase : ObservableObject
{
    private readonly IDocumentService _documentService;
    private readonly IMessageDialogService _messageDialogService;
    private readonly IUIThreadHelper _uiThreadHelper;

    /// <summary>
    /// Raised with true to use the document and false to go back.
    /// </summary>
    public event Action<bool>? RequestClose;

    public System.Windows.Window? Window { get; set; }

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(ConfirmCommand))]
    public partial DocumentModel? DocumentModel { get; set; }

    protected DocumentPreviewViewModelBase(Guid documentId)
    {
        _documentService = ServiceLocator.GetRequiredService<IDocumentService>();
        _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
        _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();

        _ = LoadAsync(documentId);
    }

    private async Task LoadAsync(Guid documentId)
    {
        try
        {
            // A missing document is turned into an exception so it takes the same error path as a
            // failed call.
            var document = await _documentService.FindByIdAsync(documentId, DocumentUtil.DocumentIncludes)
                ?? throw new Exception("Documento não encontrado");

            // Assigning DocumentModel re-evaluates ConfirmCommand, so Confirm stays disabled until
            // the document is loaded.
            await _uiThreadHelper.RunOnUIThreadAsync(() => DocumentModel = new DocumentModel(document));
        }
        catch (Exception ex)
        {
            _messageDialogService.Show($"Erro ao carregar documento: {ex.Message}", "Erro", MessageDialogButton.OK, MessageDialogIcon.Error);
            // Raised through the UI-thread helper, like the DocumentModel assignment.
            await _uiThreadHelper.RunOnUIThreadAsync(() => RequestClose?.Invoke(false));
        }
    }

    [RelayCommand(CanExecute = nameof(CanConfirm))]
    private void Confirm()
    {
        RequestClose?.Invoke(true);
    }

    private bool CanConfirm() => DocumentModel != null;

    [RelayCommand]
    private void Cancel()
    {
        RequestClose?.Invoke(false);
    }
}
