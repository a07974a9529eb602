/*
 * Gathers scanned QR code parts into one QRCodeSeries and, once the series is complete, turns them
 * into documents and stores those not yet saved. Each scanned line reaches ParseTextAsync, which
 * reads a "Q1:" header with two integer fields, adds the part, and updates the bound prompt
 * through RefreshText. Documents whose type code is not "GT" are saved first without notice, then
 * "GT" documents are saved with a message each, and the dialog closes.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.QR;
using Bralebex.UI.Wpf.Components;
using Bralebex.UI.Interfaces;

namespace Bralebex.Client.Wpf.Dialogs
{
    [ObservableObject]
    public partial class DocumentIntegrationDialog : TerminalDialog
    {
        private readonly IDocumentService _documentService;
        private readonly IMessageDialogService _messageDialogService;

        /// <summary>
        /// Bound through DataContext; RefreshText sets it through its generated Text property.
        /// </summary>
        [ObservableProperty] private string text = "";

        /// <summary>
        /// Keeps the parts read so far between scans.
        /// </summary>
        private readonly QRCodeSeries _qrCodeSeries = new QRCodeSeries();

        public DocumentIntegrationDialog()
        {
            InitializeComponent();
            // Binding to itself lets the view find the generated Text property and CancelCommand.
            DataContext = this;
            _documentService = ServiceLocator.GetRequiredService<IDocumentService>();
            _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();

            // The series is still empty here, so this shows the first prompt.
            RefreshText();
        }

        protected override async Task ParseTextAsync(string text)
        {
            try
            {
                // Strips the trailing CR/LF a scanner adds, so it does not end up in the data.
                text = text.TrimEnd(new[] { '\r', '\n' });
                if (!text.StartsWith("Q1:", StringComparison.Ordinal))
                {
                    // Malformed input is ignored: no message is shown and the dialog stays open.
                    return;
                }

                // Searching from index 3 skips the prefix's own colon. For "Q1:2:5:abc", hIndex is
                // 4 and nIndex is 6, which gives 2, 5 and data "abc".
                var hIndex = text.IndexOf(':', 3);
                if (hIndex < 0)
                {
                    return;
                }

                var nIndex = text.IndexOf(':', hIndex + 1);
                if (nIndex < 0)
                {
                    return;
                }

                if (!int.TryParse(text.Substring(3, hIndex - 3), out var h))
                {
                    return;
                }
                
                if (!int.TryParse(text.Substring(hIndex + 1, nIndex - hIndex - 1), out var n))
                {
                    return;
                }

                var data = text.Substring(nIndex + 1);
                if (data.Length == 0)
                {
                    return;
                }

                var qrCodePart = new QRCodePart(h, n, data);
                _qrCodeSeries.AddPart(qrCodePart);
                // Runs before the completion check, so progress is shown after every part.
                RefreshText();

                if (!_qrCodeSeries.IsComplete())
                {
                    return;
                }

                var service = new DocumentQRService();
                var documents = service.DeserializeDocuments(_qrCodeSeries);

                // A document is saved only when FindByIdAsync returns null for its Id, so
                // re-reading a series adds no duplicates.
                foreach (var document in documents.Where(x => x.DocumentTypeCode != "GT"))
                {
                    if (await _documentService.FindByIdAsync(document.Id.Value) == null )
                    {
                        await _documentService.SaveDocumentAsync(document);
                    }
                }

                foreach (var document in documents.Where(x => x.DocumentTypeCode == "GT"))
                {
                    if (await _documentService.FindByIdAsync(document.Id.Value) == null)
                    {
                        await _documentService.SaveDocumentAsync(document);
                        // Each "GT" document reports whether it was saved or already present.
                        _messageDialogService.Show($"Integrado o documento {document.Barcode}","");
                    }
                    else
                    {
                        _messageDialogService.Show($"Documento já integrado", "");
                    }
                }

                Close();
            }
            catch (Exception ex)
            {
                // Unwraps to the innermost exception so that its message is the one shown.
                while (ex.InnerException != null)
                {
                    ex = ex.InnerException;
                }

                _messageDialogService.Show("Erro: "+ex.Message, "");
                Close();
            }
        }

        private void RefreshText()
        {
            if (_qrCodeSeries.CountParts() == 0)
            {
                Text = "Leia os Códigos QR";
            }
            else if (!_qrCodeSeries.IsComplete())
            {
                Text = $"Lidos {_qrCodeSeries.CountParts()} de {_qrCodeSeries.TotalExpectedParts()} Códigos QR";
            }
            else
            {
                Text = "Todos os Códigos QR foram lidos";
            }
            
        }

        [RelayCommand]
        private void Cancel() => Close();
    }
}
