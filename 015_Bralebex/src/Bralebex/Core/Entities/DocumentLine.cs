/*
 * Represents one line of a document as a data entity. Each related record is held twice: as a
 * nullable Guid id and as a navigation property of the related type. The line carries several
 * decimal quantities and keeps unit-of-measure name and abbreviation copies next to the UOM id.
 */
using Bralebex.Core.Enums;

namespace Bralebex.Core.Entities;

public class DocumentLine : BaseDbEntity
{
    public Guid? DocumentId { get; set; }
    public Guid? ProductionRunSupplyId { get; set; }
    public DocumentLineType DocumentLineType { get; set; }
    public int LineNumber { get; set; }
    public Guid? OriginDocumentId { get; set; }
    /// <summary>
    /// Unlike the nullable origin ids, this is a plain int, so it reads 0 when no origin line is
    /// set.
    /// </summary>
    public int OriginDocumentLineNumber { get; set; }
    public Guid? OriginDocumentLineId { get; set; }
    public Guid? ProductId { get; set; }
    public string Description { get; set; } = string.Empty;
    public string? ProductReference { get; set; }
    public decimal OrderedQuantity { get; set; }
    public decimal Quantity { get; set; }
    public decimal RegisteredQuantity { get; set; }
    public decimal GraderQuantity { get; set; }
    public decimal AcceptedQuantity { get; set; }
    public Guid? UOMId { get; set; }
    public string? UOMName { get; set; }
    public string? UOMAbbreviation { get; set; }
    public Guid? MainUOMId { get; set; }
    /// <summary>
    /// This quantity and the numerator/denominator pair below start at 1 rather than 0 on a new
    /// line.
    /// </summary>
    public decimal MainUOMQuantity { get; set; } = 1;
    public long UOMToMainNumerator { get; set; } = 1;
    public long UOMToMainDenominator { get; set; } = 1;
    public Guid? ProductPackagingId { get; set; }
    public Guid? BOMId { get; set; }
    public string? GTIN { get; set; }

    public Document? Document { get; set; }
    public ProductionRunSupply? ProductionRunSupply { get; set; }
    public Document? OriginDocument { get; set; }
    /// <summary>
    /// Self-reference: a line can link to another DocumentLine as its origin.
    /// </summary>
    public DocumentLine? OriginDocumentLine { get; set; }
    public Product? Product { get; set; }
    public UOM? UOM { get; set; }
    public UOM? MainUOM { get; set; }
    public ProductPackaging? ProductPackaging { get; set; }
    public BOM? BOM { get; set; }
    /// <summary>
    /// Starts as an empty list, so a new line never has a null allocation collection.
    /// </summary>
    public List<DocumentLineAllocation> DocumentLineAllocations { get; set; } = [];
}
