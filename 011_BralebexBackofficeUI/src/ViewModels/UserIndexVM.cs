/*
 * Supplies the base list with user data and actions: pages come from the user service by page
 * number, size and search text, loaded with the related data UserUtil.IndexIncludes names.
 * Deletions go to the same service. A null item opens the detail window with a null id, for a new
 * user. The constructor starts the first load without waiting.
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
/// The list of users.
/// </summary>
public partial class UserIndexVM : EntityIndexVM<User>
{
    private readonly IUserService _service = ServiceLocator.GetRequiredService<IUserService>();

    public UserIndexVM()
    {
        _ = Refresh();
    }

    protected override Task<PaginatedResult<User>> GetPageAsync(int pageNumber, int pageSize, string search) =>
        _service.GetPaginatedAsync(pageNumber, pageSize, search, UserUtil.IndexIncludes);

    protected override Window? CreateDetailWindow(User? item) => new UserDetailWindow(item?.Id);

    protected override Task<bool> DeleteItemAsync(User item) => _service.DeleteAsync(item);
}
