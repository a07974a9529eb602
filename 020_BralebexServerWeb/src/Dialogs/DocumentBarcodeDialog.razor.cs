/*
 * Waits for text from LayoutService's TextInput event, such as a scanned barcode, and uses it to
 * mark the matching document as finished. The handler is subscribed in OnInitializedAsync and
 * removed in Dispose. ParseText looks up the document by barcode, with its status loaded. If no
 * document is found, or it is already finished, a message is shown and the dialog stays open.
 * Otherwise it sets the status to "finished", shows a success message and closes. Any exception
 * shows the innermost message and also closes the dialog.
 */
using Bralebex.Core.Interfaces;
using Bralebex.Server.Web.Services;
using Microsoft.AspNetCore.Components;
using MudBlazor;

namespace Bralebex.Server.Web.Dialogs
{
    public partial class DocumentBarcodeDialog : ComponentBase, IDisposable
    {
        [CascadingParameter] IMudDialogInstance MudDialog { get; set; }
        [Inject] private ISnackbar snackbar { get; set; }
        [Inject] private IDocumentService documentService { get; set; }
        [Inject] private LayoutService LayoutService { get; set; }

        private void Cancel() => MudDialog.Close(DialogResult.Cancel());

        protected override async Task OnInitializedAsync()
        {
            // The handler stays subscribed for the dialog's whole lifetime, so every text input
            // while the dialog is open triggers a lookup.
            LayoutService.TextInput += HandleTextInputAsync;
            await Task.CompletedTask;
        }
        private async Task HandleTextInputAsync(string? text)
        {
            await ParseText(text);
        }

        private async Task ParseText(string? text)
        {
            try
            {
                // DocumentStatus is requested as an include because its Code is checked below.
                var document = await documentService.FindByBarcodeAsync(text, [nameof(Bralebex.Core.Entities.Document.DocumentStatus)]);

                if (document == null)
                {
                    snackbar.Add("Documento não encontrado", Severity.Error, opt =>
                    {
                        opt.SnackbarVariant = Variant.Filled;
                    });
                    // Returning here keeps the dialog open and still listening, so another code
                    // can be scanned.
                    return;
                }

                if (document.DocumentStatus.Code == "finished")
                {
                    snackbar.Add("Transporte já concluído", Severity.Warning, opt =>
                    {
                        opt.SnackbarVariant = Variant.Filled;
                    });
                    return;
                }

                // Only documents that were found and are not yet finished reach this status
                // change.
                await documentService.SetDocumentStatusAsync(document.Id.Value, "finished");

                snackbar.Add("Documento lido, transporte concluido", Severity.Success, opt =>
                {
                    opt.SnackbarVariant = Variant.Filled;
                });
                MudDialog.Close();
            }
            catch (Exception ex)
            {
                // Walks down to the innermost exception, so the snackbar shows the underlying
                // message instead of a wrapper's message.
                while (ex.InnerException != null)
                {
                    ex = ex.InnerException;
                }

                snackbar.Add("Erro: " + ex.Message, Severity.Error, opt =>
                {
                    opt.SnackbarVariant = Variant.Filled;
                });
                // Unlike the not-found and already-finished cases, an error closes the dialog.
                MudDialog.Close();
            }
        }

        public void Dispose()
        {
            // Removes the handler so a closed dialog no longer reacts to text input.
            LayoutService.TextInput -= HandleTextInputAsync;
        }
    }
}
