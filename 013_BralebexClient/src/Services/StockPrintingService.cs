/*
 * Builds and prints a stock listing report. PrintStockListing first loads the report definition
 * and throws before any other work if it is missing. It then fetches the company and the stock
 * levels for the filter, maps each level into a flat row sorted by product name, and hands a model
 * keyed by name to the report manager for printing. The grouping flags are only recorded in the
 * report's filter section, and the rows themselves are not grouped here.
 */
using Bralebex.Core.Common;
using Bralebex.Core.Dtos.Print;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Services.Report;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.Reporting.Interfaces;

using System.Collections;
using System.Linq;

namespace Bralebex.Client.Services;

public class StockPrintingService
{
    private readonly ICompanyService _companyService;
    private readonly IInventoryService _inventoryService;
    private readonly IReportFileService _reportFileService;

    public StockPrintingService
    (
        ICompanyService companyService,
        IInventoryService inventoryService,
        IReportFileService reportFileService
    )
    {
        _companyService = companyService;
        _inventoryService = inventoryService;
        _reportFileService = reportFileService;
    }

    public async Task PrintStockListing
    (
        InventoryFilter filter,
        bool groupByLocation,
        bool groupByLot,
        bool groupByHu,
        string printer,
        string reportId,
        int numCopies
    )
    {
        var reportFile = await _reportFileService.FindByIdAsync(reportId, true) ?? throw new Exception($"Relatório {reportId} não encontrado");
        // The report manager is resolved from the service locator on each call instead of being
        // injected through the constructor.
        var reportManager = ServiceLocator.GetRequiredService<IReportManager>();

        var company = await _companyService.GetAsync();

        var levels = await _inventoryService.GetStockLevelsAsync(filter, true, true);

        // Product, Location and UOM ids are read through Value and must be set on every level,
        // while Lot and HandlingUnit may be null and then give null ids and texts. Rows are
        // ordered by product name under the current culture with case ignored, so "apple" and
        // "Apple" sort as equal.
        var report = new StockListingReportDto
        {
            Filters = new StockListingFilterDto
            {
                GroupByLocation = groupByLocation,
                GroupByLot = groupByLot,
                GroupByHandlingUnit = groupByHu,
            },
            Rows = [.. levels
                .Select(s => new StockListingRowDto
                {
                    ProductId = s.Product.Id!.Value,
                    ProductPackagingId = null,
                    LocationId = s.Location.Id!.Value,
                    LotId = s.Lot?.Id,
                    HandlingUnitId = s.HandlingUnit?.Id,
                    UomId = s.UOM.Id!.Value,

                    ProductReference = s.Product.Reference,
                    ProductName = s.Product.Name,
                    UomName = s.UOM.Name,
                    UomAbbreviation = s.UOM.Abbreviation,
                    LocationName = s.Location.Name,
                    LotCode = s.Lot?.Code,
                    HandlingUnitIdentifier = s.HandlingUnit?.HandlingUnitIdentifier,

                    Quantity = s.Quantity,
                    Available = s.Available,
                })
                .OrderBy(x => x.ProductName, StringComparer.CurrentCultureIgnoreCase)
            ],
        };

        // Each entry wraps a single object in a one-element array to fit the IEnumerable values
        // the model dictionary holds.
        var model = new Dictionary<string, IEnumerable>
        {
            { "Company", new[] { company } },
            { "StockListing", new[] { report } }
        };

        await reportManager.Print(reportFile, printer, numCopies, model);
    }

}
