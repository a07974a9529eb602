/*
 * Shows a checkable list of locations, sorted by name, fetched through the location service with a
 * fixed filter and the typed search text. The constructor starts the first load, and Search
 * reloads with the current text. Each reload replaces every row and carries ticks over by location
 * id. Confirm collects the ticked rows into Result.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bralebex.Core;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.UI.Interfaces;
using Bralebex.UI.Wpf.Components;

namespace Bralebex.Client.Wpf.BackofficeWindows;

/// <summary>
/// Lists the locations that match the filter, each with a check box; Confirm closes with the
/// checked ones in Result.
/// </summary>
[ObservableObject]
public partial class LocationMultiSelectWindow : BackofficeWindow
{
    private readonly ILocationService _locationService;
    private readonly IUIThreadHelper _uiThreadHelper;
    /// <summary>
    /// Passed unchanged to every reload.
    /// </summary>
    private readonly LocationFilter? _filter;

    public List<Location>? Result { get; private set; }

    public ObservableCollection<SelectableItem<Location>> Items { get; } = [];

    [ObservableProperty]
    public partial string SearchQuery { get; set; } = string.Empty;

    public LocationMultiSelectWindow(LocationFilter? filter = null)
    {
        _locationService = ServiceLocator.GetRequiredService<ILocationService>();
        _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();
        _filter = filter;

        DataContext = this;
        InitializeComponent();

        // A constructor cannot await, so the first load is started and left running; the list
        // stays empty until it completes.
        _ = RefreshItemsAsync();
    }

    private async Task RefreshItemsAsync()
    {
        // The whole refresh runs on the UI thread because Items is bound and is both read and
        // rebuilt here.
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            var locations = await _locationService.GetAllAsync(SearchQuery, _filter);
            // Ticks survive a new search for the locations that are still listed.
            var checkedIds = Items.Where(i => i.IsSelected).Select(i => i.Item.Id).ToHashSet();

            // Rows are rebuilt from scratch, so a ticked location that the new search no longer
            // returns loses its tick and is missing from Result.
            Items.Clear();
            foreach (var location in locations.OrderBy(l => l.Name))
            {
                Items.Add(new SelectableItem<Location>(location, checkedIds.Contains(location.Id), true));
            }
        });
    }

    [RelayCommand]
    private async Task Search()
    {
        await RefreshItemsAsync();
    }

    [RelayCommand]
    private void Confirm()
    {
        // Only ticked rows that are currently listed are returned.
        Result = [.. Items.Where(i => i.IsSelected).Select(i => i.Item)];
        DialogResult = true;
    }

    [RelayCommand]
    private void Cancel()
    {
        Result = null;
        DialogResult = false;
    }
}
