/*
 * Shows the roles page by page with a search text, loading the role data the index needs. It opens
 * a role detail window for a new or an existing role, and deletes through the role service. The
 * constructor starts the first load without awaiting it.
 */
using Bralebex.Backoffice.UI.Views;
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Util;
using Bralebex.DependencyInjection.Infrastructure;
using System.Windows;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// The list of roles.
/// </summary>
public partial class RoleIndexVM : EntityIndexVM<Role>
{
    private readonly IRoleService _service = ServiceLocator.GetRequiredService<IRoleService>();

    public RoleIndexVM()
    {
        _ = Refresh();
    }

    /// <summary>
    /// The fourth argument is passed as null.
    /// </summary>
    protected override Task<PaginatedResult<Role>> GetPageAsync(int pageNumber, int pageSize, string search) =>
        _service.GetPaginatedAsync(pageNumber, pageSize, search, null, RoleUtil.IndexIncludes);

    /// <summary>
    /// A null item opens the window with a null id, for a new role.
    /// </summary>
    protected override Window? CreateDetailWindow(Role? item) => new RoleDetailWindow(item?.Id);

    protected override Task<bool> DeleteItemAsync(Role item) => _service.DeleteAsync(item);
}
