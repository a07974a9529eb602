/*
 * Shows a dialog that waits for QR-code text arriving through LayoutService.TextInput and collects
 * the parts into one QRCodeSeries. Once every part is read, it stores the documents the series
 * carries. The handler is attached in OnInitializedAsync and removed in Dispose, so a closed
 * dialog stops receiving input. Each accepted part updates the progress text. When the series is
 * complete, the documents are deserialized, those not yet stored are saved, and the dialog closes;
 * it also closes on any error.
 */
namespace Bralebex.Server.Web.Dialogs;

using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.QR;
using Bralebex.Server.Web.Services;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;

public class DocumentIntegrationDialog : ComponentBase, IDisposable
{
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudDialog>(0);
        builder.AddComponentParameter(1, "DefaultFocus", DefaultFocus.FirstChild);
        builder.AddComponentParameter(2, "Style", "height: 100%; max-height: 400px; margin: 10px; background-color: #1F2937; color: #E5E7EB");
        builder.AddComponentParameter(3, "ContentClass", "d-flex align-center justify-center");
        builder.AddAttribute(4, "DialogContent", (RenderFragment)(content =>
        {
            content.OpenComponent<MudText>(5);
            content.AddAttribute(6, "ChildContent", (RenderFragment)(text =>
            {
                text.AddContent(7, Text);
            }));
            content.CloseComponent();
        }));
        builder.AddAttribute(8, "DialogActions", (RenderFragment)(actions =>
        {
            actions.OpenComponent<MudButton>(9);
            actions.AddComponentParameter(10, "Color", Color.Primary);
            actions.AddComponentParameter(11, "Style", "background-color: #374151; color: #E5E7EB");
            actions.AddComponentParameter(12, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Cancel));
            actions.AddAttribute(13, "ChildContent", (RenderFragment)(text =>
            {
                text.AddContent(14, "Cancelar");
            }));
            actions.CloseComponent();
        }));
        builder.CloseComponent();
    }

    [CascadingParameter] private IMudDialogInstance MudDialog { get; set; }

    [Inject] private ISnackbar snackbar { get; set; }

    private string Text { get; set; } = "Leia os Códigos QR";

    [Inject] private IDocumentService documentService { get; set; }

    [Inject] private LayoutService LayoutService { get; set; }
    
    /// <summary>
    /// Accumulates parts for the dialog's whole lifetime. It is never cleared, so parts from every
    /// read count toward one series.
    /// </summary>
    private readonly QRCodeSeries _qrCodeSeries = new();

    protected override Task OnInitializedAsync()
    {
        LayoutService.TextInput += HandleTextInputAsync;
        RefreshText();
        return Task.CompletedTask;
    }

    private void Cancel()
    {
        MudDialog.Close(DialogResult.Cancel());
    }

    private Task HandleTextInputAsync(string text)
    {
        return ParseText(text);
    }

    /// <summary>
    /// Accepts only text of the form Q1:&lt;count&gt;:&lt;start&gt;:&lt;value&gt; and silently
    /// ignores anything else, including unparsable numbers or an empty value. For "Q1:3:0:abc",
    /// countEnd is 4, startIndex is 6, count is 3, start is 0 and value is "abc". Only the first
    /// two colons after the prefix are split on, so value may itself contain colons.
    /// </summary>
    private async Task ParseText(string text)
    {
        try
        {
            // Trailing carriage returns and line feeds are removed so they do not end up in the
            // value.
            text = text.TrimEnd('\r', '\n');

            if (!text.StartsWith("Q1:", StringComparison.Ordinal))
            {
                return;
            }

            var countEnd = text.IndexOf(':', 3);
            if (countEnd < 0)
            {
                return;
            }
            var startIndex = text.IndexOf(':', countEnd + 1);
            if (startIndex < 0)
            {
                return;
            }

            var countStr = text.Substring(3, countEnd - 3);
            if (!int.TryParse(countStr, out var count))
            {
                return;
            }
            var startStr = text.Substring(countEnd + 1, startIndex - countEnd - 1);
            if (!int.TryParse(startStr, out var start))
            {
                return;
            }
            var value = text.Substring(startIndex + 1);
            if (value.Length == 0)
            {
                return;
            }

            var newPart = new QRCodePart(count, start, value);
            _qrCodeSeries.AddPart(newPart);
            RefreshText();
            // The call comes from a service event rather than a UI event, so the render has to be
            // requested by hand to show the new progress text.
            StateHasChanged();

            if (!_qrCodeSeries.IsComplete())
            {
                return;
            }

            var deserializer = new DocumentQRService();
            var documents = deserializer.DeserializeDocuments(_qrCodeSeries);

            // Documents of every type other than GT are saved first and without any notice. An Id
            // already found in storage is skipped, so reading a series again adds no duplicates.
            foreach (var document in documents.Where(x => x.DocumentTypeCode != "GT"))
            {
                var doc = await documentService.FindByIdAsync(document.Id.Value);
                if (doc == null)
                {
                    await documentService.SaveDocumentAsync(document);
                }
            }

            // GT documents are handled after all others. Each one reports either success with its
            // barcode or that it was already present.
            foreach (var document in documents.Where(x => x.DocumentTypeCode == "GT"))
            {
                var doc = await documentService.FindByIdAsync(document.Id.Value);
                if (doc == null)
                {
                    await documentService.SaveDocumentAsync(document);
                    snackbar.Add("Integrado o documento " + document.Barcode, Severity.Success, c =>
                    {
                        c.SnackbarVariant = Variant.Filled;
                    });
                }
                else
                {
                    snackbar.Add("Documento já integrado", Severity.Warning, c =>
                    {
                        c.SnackbarVariant = Variant.Filled;
                    });
                }
            }

            Close();
        }
        catch (Exception ex)
        {
            // Walks to the innermost exception so the snackbar shows the root message instead of a
            // wrapper's.
            while (ex.InnerException != null)
            {
                ex = ex.InnerException;
            }
            snackbar.Add("Erro: " + ex.Message, Severity.Error, c =>
            {
                c.SnackbarVariant = Variant.Filled;
            });
            Close();
        }
    }

    /// <summary>
    /// Picks the prompt from the series state. For example, 2 parts read of 5 expected gives "Lidos
    /// 2 de 5 Códigos QR".
    /// </summary>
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

    /// <summary>
    /// Closes with no result data, unlike Cancel, which returns a cancelled result.
    /// </summary>
    private void Close()
    {
        MudDialog.Close();
    }

    public void Dispose()
    {
        LayoutService.TextInput -= HandleTextInputAsync;
    }
}
