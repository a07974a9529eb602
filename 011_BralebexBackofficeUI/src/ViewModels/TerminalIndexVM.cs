/*
 * Supplies the base list with terminal data and actions: pages come from the terminal service by
 * page number, size and search text, and deletions go to the same service. The constructor starts
 * the first load and returns without waiting for it.
 */
using Bralebex.Backoffice.UI.Views;
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.DependencyInjection.Infrastructure;
using System.Windows;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// The list of terminals.
/// </summary>
public partial class TerminalIndexVM : EntityIndexVM<Terminal>
{
    private readonly ITerminalService _service = ServiceLocator.GetRequiredService<ITerminalService>();

    public TerminalIndexVM()
    {
        _ = Refresh();
    }

    protected override Task<PaginatedResult<Terminal>> GetPageAsync(int pageNumber, int pageSize, string search) =>
        _service.GetPaginatedAsync(pageNumber, pageSize, search);

    /// <summary>
    /// A null item opens the detail window with a null id, which is how a new terminal is started.
    /// </summary>
    protected override Window? CreateDetailWindow(Terminal? item) => new TerminalDetailWindow(item?.Id);

    protected override Task<bool> DeleteItemAsync(Terminal item) => _service.DeleteAsync(item);
}
