namespace Bralebex.Core.Dtos.Print;

/// <summary>
/// A handling unit (pallet) as printed on its label, with what it holds and the document that
/// filled it.
/// </summary>
public class HandlingUnitPrintDto
{
    public string HandlingUnitIdentifier { get; set; } = string.Empty;
    public string SeriesCode { get; set; } = string.Empty;
    public List<HandlingUnitProductPrintDto> HandlingUnitProducts { get; set; } = [];
    public DocumentHeaderPrintDto? OriginDocument { get; set; }
}
