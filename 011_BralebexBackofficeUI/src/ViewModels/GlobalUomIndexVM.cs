/*
 * Lists only global units of measure, page by page, and opens the detail window on the unit object
 * itself to add or edit one.
 */
using Bralebex.Backoffice.UI.Views;
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Enums;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.DependencyInjection.Infrastructure;
using System.Windows;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// The list of global units of measure.
/// </summary>
public partial class GlobalUomIndexVM : EntityIndexVM<UOM>
{
    private readonly IUOMService _service = ServiceLocator.GetRequiredService<IUOMService>();

    public GlobalUomIndexVM()
    {
        // Starts loading without waiting, as the base list expects its subclasses to do.
        _ = Refresh();
    }

    /// <summary>
    /// The filter keeps units of other types out of this list, whatever the search text.
    /// </summary>
    protected override Task<PaginatedResult<UOM>> GetPageAsync(int pageNumber, int pageSize, string search) =>
        _service.GetPaginatedAsync(pageNumber, pageSize, search, new UomFilter { UomType = UomType.Global });

    /// <summary>
    /// The row object is passed as is; null opens an empty unit.
    /// </summary>
    protected override Window? CreateDetailWindow(UOM? item) => new GlobalUomDetailWindow(item);

    protected override Task<bool> DeleteItemAsync(UOM item) => _service.DeleteAsync(item);
}
