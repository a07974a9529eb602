using CommunityToolkit.Mvvm.ComponentModel;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Models;
using Bralebex.DependencyInjection.Infrastructure;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// Shows or edits one document line, with the handling units it moved. The origin cell takes the
/// barcode of the document the line comes from.
/// </summary>
public partial class DocumentLineDetailVM : EntityDialogVM<DocumentLine>
{
    private readonly IDocumentService _documentService = ServiceLocator.GetRequiredService<IDocumentService>();

    public bool IsViewMode { get; }
    public DocumentModel DocumentModel { get; }
    public List<HandlingUnit> HandlingUnits { get; }

    [ObservableProperty]
    private string originDocumentBarcode;

    public DocumentLineDetailVM(bool isViewMode, DocumentModel documentModel, DocumentLine documentLine, List<HandlingUnit> handlingUnits)
        : base(documentLine)
    {
        IsViewMode = isViewMode;
        DocumentModel = documentModel;
        HandlingUnits = handlingUnits ?? [];
        originDocumentBarcode = documentLine?.OriginDocument?.Barcode ?? string.Empty;
    }

    /// <summary>
    /// Finds the document whose barcode was typed in the origin cell and links the line to it.
    /// Returns false, keeping the focus on the cell, when there is no such document.
    /// </summary>
    public async Task<bool> OnOriginCellLostFocus()
    {
        if (IsViewMode)
            return true;

        if (string.IsNullOrWhiteSpace(OriginDocumentBarcode))
        {
            Entity.OriginDocument = null;
            Entity.OriginDocumentId = null;
            return true;
        }

        var originDocument = await _documentService.FindByBarcodeAsync(OriginDocumentBarcode.Trim());
        if (originDocument is null)
        {
            _messageDialogService.ShowError($"Não existe nenhum documento com o código '{OriginDocumentBarcode}'.", "Documento de origem");
            return false;
        }

        Entity.OriginDocument = originDocument;
        Entity.OriginDocumentId = originDocument.Id;
        return true;
    }

    protected override string? Validate(DocumentLine entity)
    {
        if (IsViewMode)
            return null;
        if (entity.ProductId is null)
            return "Produto inválido ou vazio";
        if (entity.Quantity < 0)
            return "Quantidade inválida";
        return null;
    }
}
