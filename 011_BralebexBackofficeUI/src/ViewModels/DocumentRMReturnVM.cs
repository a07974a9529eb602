/*
 * Each line of a raw material receipt is wrapped with a return quantity the user types. Confirm
 * turns the lines with a positive quantity into one transport guide and saves it through the
 * document service. Each guide line gets its allocations by walking the receipt line's own
 * allocations in order and reversing their locations. The dialog asks to close after a successful
 * save or on Cancel; when a check or the save fails, it shows the error and stays open.
 */
using System.Collections.ObjectModel;
using System.Windows;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Util;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.UI.Interfaces;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// One line of a raw material receipt and how much of it goes back to the supplier.
/// </summary>
public partial class DocumentRMReturnLine : ObservableObject
{
    public DocumentRMReturnLine(DocumentLine line)
    {
        Line = line;
    }

    public DocumentLine Line { get; }

    /// <summary>
    /// Starts at zero; a line is returned only when this is above zero.
    /// </summary>
    [ObservableProperty]
    private decimal returnQuantity;
}

/// <summary>
/// Returns goods of a raw material receipt to its supplier: a transport guide (GT) from the
/// receipt's location back to where the goods came from, related to the receipt, with the
/// quantities chosen per line taken from the lots and handling units the receipt put them in.
/// </summary>
public partial class DocumentRMReturnVM : ObservableObject
{
    private readonly IDocumentService _documentService = ServiceLocator.GetRequiredService<IDocumentService>();
    private readonly IBackofficeConfigurationService _backofficeConfigurationService = ServiceLocator.GetRequiredService<IBackofficeConfigurationService>();
    private readonly IMessageDialogService _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
    private readonly IDocumentTypeDocumentStatusMappingService _statusMappingService = ServiceLocator.GetRequiredService<IDocumentTypeDocumentStatusMappingService>();

    public Window? Window { get; set; }

    /// <summary>
    /// Raised only after a successful save or by Cancel.
    /// </summary>
    public event Action? RequestClose;

    public Document Document { get; }

    public ObservableCollection<DocumentRMReturnLine> Lines { get; } = [];

    public DocumentRMReturnVM(Document document)
    {
        Document = document;
        foreach (var line in document.DocumentLines ?? [])
            Lines.Add(new DocumentRMReturnLine(line));
    }

    [RelayCommand]
    public async Task Confirm()
    {
        // Lines at zero or below are left out silently, so a negative entry is treated the same as
        // zero.
        var returned = Lines.Where(l => l.ReturnQuantity > 0).ToList();
        if (returned.Count == 0)
        {
            _messageDialogService.ShowError("Indique a quantidade a devolver.", "Devolução");
            return;
        }

        // Each line is checked on its own against what it received: with 100 received, 120 is
        // refused and 100 is accepted.
        if (returned.Any(l => l.ReturnQuantity > l.Line.Quantity))
        {
            _messageDialogService.ShowError("A quantidade a devolver não pode ser superior à quantidade recebida.", "Devolução");
            return;
        }

        try
        {
            var series = await _backofficeConfigurationService.GetDefaultSeriesAsync(DocumentType.GTId);
            // Only the first status of the GT workflow is used, so the guide is created in that
            // status.
            var (initialStatus, _, _) = await DocumentUtil.GetWorkflowStatusesAsync(_statusMappingService, DocumentType.GTId);
            // The counter is raised inside the projection, so the guide's lines are numbered 1, 2,
            // 3 in the order of the returned lines, whatever their numbers were on the receipt.
            var lineNumber = 0;
            // Origin and destination are swapped from the receipt: the goods leave where the
            // receipt put them and go back to where they came from. Each line points back to its
            // receipt line and keeps the same quantity in the main unit.
            var returnDocument = new Document
            {
                DocumentTypeId = DocumentType.GTId,
                SeriesId = series?.Id,
                DocumentStatusId = initialStatus.Id,
                Date = DateTime.Today,
                RelatedDocumentId = Document.Id,
                SupplierId = Document.SupplierId,
                OriginLocationId = Document.DestinationLocationId,
                DestinationLocationId = Document.OriginLocationId,
                DocumentLines = returned.Select(l => new DocumentLine
                {
                    LineNumber = ++lineNumber,
                    DocumentLineType = l.Line.DocumentLineType,
                    OriginDocumentId = Document.Id,
                    OriginDocumentLineId = l.Line.Id,
                    OriginDocumentLineNumber = l.Line.LineNumber,
                    ProductId = l.Line.ProductId,
                    ProductReference = l.Line.ProductReference,
                    Description = l.Line.Description,
                    UOMId = l.Line.UOMId,
                    MainUOMId = l.Line.MainUOMId,
                    Quantity = l.ReturnQuantity,
                    MainUOMQuantity = l.ReturnQuantity,
                    DocumentLineAllocations = ReturnAllocations(l)
                }).ToList()
            };

            // An exception from the series lookup, the status lookup or the save is caught below;
            // the error is shown and the dialog stays open.
            await _documentService.SaveDocumentAsync(returnDocument);
        }
        catch (Exception ex)
        {
            _messageDialogService.ShowError(ex.Message, "Devolução");
            return;
        }

        RequestClose?.Invoke();
    }

    /// <summary>
    /// The receipt's allocations of the line, in order, until the quantity returned is covered,
    /// each reversed: out of the location and handling unit it entered, back to where it came from.
    /// </summary>
    private List<DocumentLineAllocation> ReturnAllocations(DocumentRMReturnLine line)
    {
        var allocations = new List<DocumentLineAllocation>();
        // The quantity still to be covered by allocations.
        var left = line.ReturnQuantity;
        foreach (var received in line.Line.DocumentLineAllocations ?? [])
        {
            if (left <= 0)
                break;

            // Each allocation gives at most what it received. With allocations of 30 and 50 and 60
            // to return, the first gives 30, the second gives 30, and the loop then stops.
            var quantity = Math.Min(left, received.Quantity);
            left -= quantity;
            // The new allocation leaves from the lot and handling unit the receipt filled. It goes
            // back to the received allocation's origin, or to the receipt's origin when that
            // allocation has none.
            allocations.Add(new DocumentLineAllocation
            {
                OriginDocumentLineAllocationId = received.Id,
                ProductId = received.ProductId,
                ProductPackagingId = received.ProductPackagingId,
                UOMId = received.UOMId,
                Quantity = quantity,
                LotId = received.LotId,
                OriginLocationId = received.DestinationLocationId,
                OriginHandlingUnitId = received.DestinationHandlingUnitId,
                DestinationLocationId = received.OriginLocationId ?? Document.OriginLocationId
            });
        }

        return allocations;
    }

    [RelayCommand]
    public void Cancel() => RequestClose?.Invoke();
}
