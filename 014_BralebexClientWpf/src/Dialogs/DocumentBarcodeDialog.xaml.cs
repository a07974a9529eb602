/*
 * Closes a delivery by barcode. The scanned text passed to ParseTextAsync is looked up as a
 * document. If it exists and is not yet finished, its status is set to finished, it may be
 * synchronized, and a confirmation is shown before the dialog closes. The not-found and
 * already-finished cases only show a message and return, leaving the dialog open for another read.
 * Any exception shows the innermost error message and closes the dialog. Services come from the
 * service locator in the constructor, and the dialog is its own data context for the Text prompt
 * and the generated CancelCommand.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bralebex.Client.Interfaces;
using Bralebex.Client.Managers;
using Bralebex.UI.Enums;
using Bralebex.UI.Interfaces;
using Bralebex.UI.Wpf.Components;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Bralebex.Core.Dtos;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.DependencyInjection.Infrastructure;

namespace Bralebex.Client.Wpf.Dialogs;

/// <summary>
/// Interação lógica para DocumentBarcodeDialog.xaml
/// </summary>
[ObservableObject]
public partial class DocumentBarcodeDialog : TerminalDialog
{
    private readonly IDocumentSynchronizer _documentSynchronizer;
    private readonly IDocumentService _documentService;
    private readonly IMessageDialogService _messageDialogService;
    private readonly SessionManager _sessionManager;

    private readonly string buffer = string.Empty;

    [ObservableProperty]
    public partial string Text { get; set; } = "Leia o codigo barras";

    public DocumentBarcodeDialog()
    {
        InitializeComponent();
        // The dialog binds to itself, so the generated Text property and CancelCommand are what
        // the view binds to.
        DataContext = this;

        _documentSynchronizer = ServiceLocator.GetRequiredService<IDocumentSynchronizer>();
        _documentService = ServiceLocator.GetRequiredService<IDocumentService>();
        _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
        _sessionManager = ServiceLocator.GetRequiredService<SessionManager>();
    }

    protected override async Task ParseTextAsync(string text)
    {
        try
        {
            // DocumentStatus is loaded with the document because its Code is checked below.
            var existingDocument = await _documentService.FindByBarcodeAsync(text, [nameof(Document.DocumentStatus)]);

            if (existingDocument == null)
            {
                _messageDialogService.Show(
                    "Documento não encontrado",
                    "",
                    MessageDialogButton.OK,
                    MessageDialogIcon.None
                    );
                // Returns without Close, so the operator can scan another barcode in the same
                // dialog.
                return;
            }

            if (existingDocument.DocumentStatus.Code == "finished")
            {
                _messageDialogService.Show(
                    "Transporte já concluído",
                    "",
                    MessageDialogButton.OK,
                    MessageDialogIcon.None
                    );
                return;
            }

            // The status is stored before synchronizing, so the sync call below runs after the
            // change already exists.
            await _documentService.SetDocumentStatusAsync(existingDocument.Id!.Value, "finished");

            if (_sessionManager.HasOfflineSupport)
            {
                await _documentSynchronizer.TrySyncDocument(existingDocument.Id.Value);
            }

            _messageDialogService.Show(
                "Documento lido, transporte concluido",
                "",
                MessageDialogButton.OK,
                MessageDialogIcon.None
                );

            Close();
        }
        catch (Exception ex)
        {
            // Walks down to the innermost exception: with A wrapping B wrapping C, the message of
            // C is shown.
            while (ex.InnerException != null)
            {
                ex = ex.InnerException;
            }

            _messageDialogService.Show(
                "Erro: " + ex.Message,
                "",
                MessageDialogButton.OK,
                MessageDialogIcon.None
                );

            Close();
        }
    }

    [RelayCommand]
    void Cancel()
    {
        Close();
    }
}
