/*
 * Loads the requested products by id and looks up the report definition and the company record. It
 * then prints the products as labels through the report manager, passing them under
 * "ProductLabels" and the company under "Company".
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.Reporting.Interfaces;

namespace Bralebex.Client.Services;

public class ProductPrintingService ( ICompanyService companyService, IProductService productService, IReportFileService reportFileService )
{
    private readonly ICompanyService _companyService = companyService;
    private readonly IProductService _productService = productService;
    private readonly IReportFileService _reportFileService = reportFileService;

    public async Task PrintLabels(List<Guid> productIds, string printer, string reportId, int numCopies)
    {
        var productFilter = new ProductFilter { Ids = productIds };
        var productsToPrint = await _productService.GetAllAsync(null, productFilter);
        // An unknown reportId throws only after the products have already been queried.
        var reportFile = await _reportFileService.FindByIdAsync(reportId) ?? throw new Exception($"Relatório {reportId} não encontrado");

        var reportManager = ServiceLocator.GetRequiredService<IReportManager>();
        var company = await _companyService.GetAsync();
        // The company is wrapped in a one-element array because every value must be enumerable.
        // There is no empty check, so an empty product result still reaches Print.
        var parameters = new Dictionary<string, System.Collections.IEnumerable>
        {
            { "Company", new[] { company } },
            { "ProductLabels", productsToPrint.ToArray() },          
        };

        await reportManager.Print(reportFile, printer, numCopies, parameters);
    }
}
