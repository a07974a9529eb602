namespace Bralebex.Core.Entities;

/// <summary>
/// A box labelled in a production run batch, identified by its box code.
/// </summary>
public class ProductionRunBox : BaseDbEntity
{
    public Guid? ProductionRunProductBatchId { get; set; }
    public string Gtin { get; set; } = string.Empty;
    public string BoxCode { get; set; } = string.Empty;
    public DateTime? LabeledAt { get; set; }
    public DateTime? ConfirmedAt { get; set; }
    public bool IsManual { get; set; }
}
