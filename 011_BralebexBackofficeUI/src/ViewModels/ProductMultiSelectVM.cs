/*
 * Loads the active products that have an id. The ids given start ticked, and search matches
 * reference or name. The base EntityMultiSelectVM turns the ticked products into their ids.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.DependencyInjection.Infrastructure;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// Ticks active products; the ids given start ticked and the window closes with the ticked ids.
/// </summary>
public partial class ProductMultiSelectVM : EntityMultiSelectVM<Product, Guid>
{
    private readonly IProductService _productService = ServiceLocator.GetRequiredService<IProductService>();
    private readonly HashSet<Guid> _selectedProductIds;

    public ProductMultiSelectVM(List<Guid>? selectedProductIds = null)
    {
        // A null list becomes empty, and duplicate ids collapse in the set.
        _selectedProductIds = [.. selectedProductIds ?? []];
        _ = LoadAsync();
    }

    protected override async Task<List<Product>> LoadItemsAsync() =>
        (await _productService.GetAllAsync(filter: new ProductFilter { IsActive = true }) ?? []).Where(p => p.Id is not null).ToList();

    protected override bool IsInitiallySelected(Product item) => _selectedProductIds.Contains(item.Id!.Value);

    /// <summary>
    /// Case-insensitive substring match. For example, "ov" matches a name containing "OVOS".
    /// </summary>
    protected override bool Matches(Product item, string search) =>
        item.Reference.Contains(search, StringComparison.OrdinalIgnoreCase) || item.Name.Contains(search, StringComparison.OrdinalIgnoreCase);

    protected override Guid ToResult(Product item) => item.Id!.Value;
}
