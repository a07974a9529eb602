using Bralebex.Core.Common;
using Bralebex.Core.Enums;
using Bralebex.Core.ValueObjects;
using System.ComponentModel.DataAnnotations.Schema;

namespace Bralebex.Core.Entities;

/// <summary>
/// One line of a document, with its product, quantities and units.
/// </summary>
public class DocumentLine : BaseDbEntity
{
    public Guid? DocumentId { get; set; }
    public Guid? ProductionRunSupplyId { get; set; }
    public int LineNumber { get; set; }
    public Guid? OriginDocumentId { get; set; }
    /// <summary>
    /// The origin line is referenced both by number and by id.
    /// </summary>
    public int OriginDocumentLineNumber { get; set; }
    public Guid? OriginDocumentLineId { get; set; }
    public Guid? ProductId { get; set; }
    /// <summary>
    /// Ordered, entered, registered, grader and accepted quantities are kept separately and all
    /// default to 0.
    /// </summary>
    public decimal OrderedQuantity { get; set; } 
    public decimal Quantity { get; set; }
    public decimal RegisteredQuantity { get; set; }
    public decimal GraderQuantity { get; set; }
    public decimal AcceptedQuantity { get; set; } = 0;
    public Guid? UOMId { get; set; }
    public Guid? MainUOMId { get; set; }
    public decimal MainUOMQuantity { get; set; }
    /// <summary>
    /// The conversion to the main unit is stored as a whole-number fraction so exact ratios such as
    /// 1/3 need no rounded decimal. Both parts default to 0, so the ratio is undefined until set.
    /// </summary>
    public long UOMToMainNumerator { get; set; }
    public long UOMToMainDenominator { get; set; }
    public Guid? ProductPackagingId { get; set; }
    public Guid? BOMId { get; set; }

    /// <summary>
    /// A new line is an Item line unless set otherwise.
    /// </summary>
    public DocumentLineType DocumentLineType { get; set; } = DocumentLineType.Item;

    public Document? Document { get; set; }
    public ProductionRunSupply? ProductionRunSupply { get; set; }

    public Document? OriginDocument { get; set; }
    /// <summary>
    /// Link to the line this one was created from.
    /// </summary>
    public DocumentLine? OriginDocumentLine { get; set; }
    public Product? Product { get; set; }
    public UOM? UOM { get; set; }
    public UOM? MainUOM { get; set; }
    public ProductPackaging? ProductPackaging { get; set; }
    public BOM? BOM { get; set; }

    public List<DocumentLineAllocation>? DocumentLineAllocations { get; set; }

    
    
    public string Description { get; set; } = string.Empty;
    public string ProductReference { get; set; } = string.Empty;
    public string UOMName { get; set; } = string.Empty;
    public string UOMAbbreviation { get; set; } = string.Empty;
    public string GTIN { get; set; } = string.Empty;
}
