/*
 * Lists products a page at a time through the product service and deletes through it. The base
 * class is ExcelEntityIndexVM, and a product's detail window is opened by its id.
 */
using Bralebex.Backoffice.UI.Views;
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.DependencyInjection.Infrastructure;
using System.Windows;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// The list of products.
/// </summary>
public partial class ProductIndexVM : ExcelEntityIndexVM<Product>
{
    private readonly IProductService _service = ServiceLocator.GetRequiredService<IProductService>();

    public ProductIndexVM()
    {
        // The first page loads without being awaited.
        _ = Refresh();
    }

    protected override Task<PaginatedResult<Product>> GetPageAsync(int pageNumber, int pageSize, string search) =>
        _service.GetPaginatedAsync(pageNumber, pageSize, search);

    /// <summary>
    /// A null item passes a null id to the detail window.
    /// </summary>
    protected override Window? CreateDetailWindow(Product? item) => new ProductDetailWindow(item?.Id);

    protected override Task<bool> DeleteItemAsync(Product item) => _service.DeleteAsync(item);
}
