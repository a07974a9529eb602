/*
 * Shows the document series page by page with a search text. It opens a series detail window for a
 * new or an existing series, and deletes through the series service. The constructor starts the
 * first load without awaiting it.
 */
using Bralebex.Backoffice.UI.Views;
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.DependencyInjection.Infrastructure;
using System.Windows;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// The list of document series.
/// </summary>
public partial class SeriesIndexVM : EntityIndexVM<Series>
{
    private readonly ISeriesService _service = ServiceLocator.GetRequiredService<ISeriesService>();

    public SeriesIndexVM()
    {
        _ = Refresh();
    }

    protected override Task<PaginatedResult<Series>> GetPageAsync(int pageNumber, int pageSize, string search) =>
        _service.GetPaginatedAsync(pageNumber, pageSize, search);

    /// <summary>
    /// A null item opens the window with a null id, for a new series.
    /// </summary>
    protected override Window? CreateDetailWindow(Series? item) => new SeriesDetailWindow(item?.Id);

    protected override Task<bool> DeleteItemAsync(Series item) => _service.DeleteAsync(item);
}
