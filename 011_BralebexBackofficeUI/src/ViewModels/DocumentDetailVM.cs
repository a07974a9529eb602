using System.Collections.ObjectModel;
using System.Windows;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bralebex.Core.Entities;
using Bralebex.Core.Enums;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Util;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.UI.Interfaces;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// Creates or edits a document of one type with its lines. A new document starts on today's date
/// in the type's default series. Lines are typed by product reference: the reference cell checks
/// the product when it is left, and the end of the last line starts a new one. Save writes the
/// document through the document service and closes the window.
/// </summary>
public abstract partial class DocumentDetailVM : ObservableObject
{
    protected readonly IDocumentService _documentService = ServiceLocator.GetRequiredService<IDocumentService>();
    protected readonly IProductService _productService = ServiceLocator.GetRequiredService<IProductService>();
    protected readonly IBackofficeConfigurationService _backofficeConfigurationService = ServiceLocator.GetRequiredService<IBackofficeConfigurationService>();
    protected readonly IMessageDialogService _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();

    protected static readonly string[] DocumentIncludes =
    [
        nameof(Document.DocumentLines),
        nameof(Document.DocumentStatus),
        nameof(Document.Series)
    ];

    public Window? Window { get; set; }

    public event Action? RequestClose;

    [ObservableProperty]
    private Document document = new();

    [ObservableProperty]
    private DocumentLine? selectedLine;

    [ObservableProperty]
    private bool isBusy;

    public ObservableCollection<DocumentLine> Lines { get; } = [];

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
            if (documentId is Guid id)
            {
                Document = await _documentService.FindByIdAsync(id, DocumentIncludes);
            }
            else
            {
                var series = await _backofficeConfigurationService.GetDefaultSeriesAsync(DocumentTypeId);
                Document = new Document
                {
                    DocumentTypeId = DocumentTypeId,
                    SeriesId = series?.Id,
                    Series = series,
                    DocumentStatusId = DocumentStatus.OpenId,
                    Date = DateTime.Today
                };
            }

            Lines.Clear();
            foreach (var line in (Document.DocumentLines ?? []).OrderBy(l => l.LineNumber))
                Lines.Add(line);

            if (Lines.Count == 0)
                AddLine();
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

    private DocumentLine AddLine()
    {
        var line = new DocumentLine
        {
            DocumentId = Document.Id,
            DocumentLineType = NewLineType,
            LineNumber = Lines.Count == 0 ? 1 : Lines.Max(l => l.LineNumber) + 1
        };
        Lines.Add(line);
        SelectedLine = line;
        return line;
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

    [RelayCommand]
    public async Task Save()
    {
        var lines = Lines.Where(l => l.ProductId is not null).ToList();
        foreach (var line in lines)
            line.MainUOMQuantity = line.Quantity;

        Document.DocumentLines = lines;

        IsBusy = true;
        try
        {
            Document.Id = await _documentService.SaveDocumentAsync(Document);
        }
        catch (Exception ex)
        {
            _messageDialogService.ShowError(ex.Message, "Erro ao guardar o documento");
            return;
        }
        finally
        {
            IsBusy = false;
        }

        RequestClose?.Invoke();
    }

    [RelayCommand]
    public void Cancel() => RequestClose?.Invoke();
}
