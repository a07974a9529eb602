/*
 * Describes a stored report file (name, report type id, timestamp, size and raw bytes) and lists
 * string constants for the known report type ids; a name starting with an underscore marks the
 * file as internal.
 */
namespace Bralebex.Core.Entities;
public class ReportFile : BaseEntity
{
    public string Id { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public string ReportTypeId { get; set; } = string.Empty;
    public DateTime LastModified { get; set; }
    public long Size { get; set; }
    public byte[] Content { get; set; }

    /// <summary>
    /// The length check runs first, so an empty name gives false instead of throwing; "_tmp" gives
    /// true, "tmp" gives false.
    /// </summary>
    public bool IsInternal => Name.Length > 0 && Name[0] == '_';
}

public class ReportType
{
    public string Id { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;

    public const string Documents = "documents";
    public const string PalletLabels = "palletlabels";
    public const string PackagingLabels = "packaginglabels";
    public const string ProductLabels = "productlabels";
    public const string ProductLabelList = "productlabellist";
    public const string StockListing = "stocklisting";
}
