namespace Bralebex.Core.Dtos.Print;

/// <summary>
/// A whole document as printed: the header, its lines and the handling units it fills.
/// </summary>
public class DocumentPrintDto : DocumentHeaderPrintDto
{
    public List<DocumentLinePrintDto> DocumentLines { get; set; } = [];
    public List<HandlingUnitPrintDto> HandlingUnits { get; set; } = [];
}
