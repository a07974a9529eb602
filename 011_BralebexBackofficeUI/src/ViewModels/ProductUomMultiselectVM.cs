/*
 * Loads the units that match the filter and includes given, and starts with none ticked. Search
 * matches name or abbreviation, and the ticked units are returned as whole objects.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.DependencyInjection.Infrastructure;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// Ticks units of measure that match the filter given; the window closes with the ticked units.
/// </summary>
public partial class ProductUomMultiselectVM : EntityMultiSelectVM<UOM, UOM>
{
    private readonly IUOMService _uomService = ServiceLocator.GetRequiredService<IUOMService>();
    /// <summary>
    /// Kept from the constructor for LoadItemsAsync. Null values are passed on to the service as
    /// they are.
    /// </summary>
    private readonly UomFilter? _filter;
    private readonly string[]? _includes;

    public ProductUomMultiselectVM(UomFilter? filter = null, string[]? includes = null)
    {
        _filter = filter;
        _includes = includes;
        // Loading starts without being awaited.
        _ = LoadAsync();
    }

    protected override Task<List<UOM>> LoadItemsAsync() => _uomService.GetAllAsync(filter: _filter, includes: _includes);

    /// <summary>
    /// Nothing starts ticked. Units already in use are left out through the filter instead.
    /// </summary>
    protected override bool IsInitiallySelected(UOM item) => false;

    protected override bool Matches(UOM item, string search) =>
        item.Name.Contains(search, StringComparison.OrdinalIgnoreCase) || item.Abbreviation.Contains(search, StringComparison.OrdinalIgnoreCase);

    /// <summary>
    /// Returning the whole unit lets a caller keep its name and abbreviation without another
    /// lookup.
    /// </summary>
    protected override UOM ToResult(UOM item) => item;
}
