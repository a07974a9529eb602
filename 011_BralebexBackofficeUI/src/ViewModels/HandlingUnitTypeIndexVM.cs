/*
 * Lists handling unit types page by page, with no filter beyond the search text, and opens the
 * detail window by id to add or edit one.
 */
using Bralebex.Backoffice.UI.Views;
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.DependencyInjection.Infrastructure;
using System.Windows;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// The list of handling unit types.
/// </summary>
public partial class HandlingUnitTypeIndexVM : EntityIndexVM<HandlingUnitType>
{
    private readonly IHandlingUnitTypeService _service = ServiceLocator.GetRequiredService<IHandlingUnitTypeService>();

    public HandlingUnitTypeIndexVM()
    {
        // Starts loading without waiting, as the base list expects its subclasses to do.
        _ = Refresh();
    }

    protected override Task<PaginatedResult<HandlingUnitType>> GetPageAsync(int pageNumber, int pageSize, string search) =>
        _service.GetPaginatedAsync(pageNumber, pageSize, search);

    /// <summary>
    /// Only the id is passed, so the window reads the type again; a null id opens a new one.
    /// </summary>
    protected override Window? CreateDetailWindow(HandlingUnitType? item) => new HandlingUnitTypeDetailWindow(item?.Id);

    protected override Task<bool> DeleteItemAsync(HandlingUnitType item) => _service.DeleteAsync(item);
}
