/*
 * Lets the user tick locations by name and returns their ids. The location service comes in
 * through the constructor.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// Ticks locations; the window closes with the ticked locations' ids.
/// </summary>
public partial class LocationMultiselectVM : EntityMultiSelectVM<Location, Guid>
{
    private readonly ILocationService _locationService;

    public LocationMultiselectVM(ILocationService locationService)
    {
        _locationService = locationService;
        _ = LoadAsync();
    }

    protected override async Task<List<Location>> LoadItemsAsync() =>
        (await _locationService.GetAllAsync()).Where(l => l.Id is not null).ToList();

    /// <summary>
    /// Every location starts unticked.
    /// </summary>
    protected override bool IsInitiallySelected(Location item) => false;

    /// <summary>
    /// A location with no name matches no typed search, because only non-blank text reaches this
    /// method.
    /// </summary>
    protected override bool Matches(Location item, string search) =>
        (item.Name ?? string.Empty).Contains(search, StringComparison.OrdinalIgnoreCase);

    protected override Guid ToResult(Location item) => item.Id!.Value;
}
