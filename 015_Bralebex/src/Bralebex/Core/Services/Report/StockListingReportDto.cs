namespace Bralebex.Core.Services.Report;

/// <summary>
/// Data source "StockListing" of the stock listing report: how the rows are grouped and the rows.
/// </summary>
public class StockListingReportDto
{
    public StockListingFilterDto Filters { get; set; } = new();
    public List<StockListingRowDto> Rows { get; set; } = [];
}

public class StockListingFilterDto
{
    public bool GroupByLocation { get; set; }
    public bool GroupByLot { get; set; }
    public bool GroupByHandlingUnit { get; set; }
}

/// <summary>
/// One stock level: ids for grouping and the names printed.
/// </summary>
public class StockListingRowDto
{
    public Guid ProductId { get; set; }
    public Guid? ProductPackagingId { get; set; }
    public Guid LocationId { get; set; }
    public Guid? LotId { get; set; }
    public Guid? HandlingUnitId { get; set; }
    public Guid UomId { get; set; }

    public string ProductReference { get; set; } = string.Empty;
    public string ProductName { get; set; } = string.Empty;
    public string UomName { get; set; } = string.Empty;
    public string UomAbbreviation { get; set; } = string.Empty;
    public string LocationName { get; set; } = string.Empty;
    public string? LotCode { get; set; }
    public string? HandlingUnitIdentifier { get; set; }

    public decimal Quantity { get; set; }
    public decimal Available { get; set; }
}
