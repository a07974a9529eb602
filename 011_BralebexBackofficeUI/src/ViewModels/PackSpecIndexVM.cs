/*
 * Lists pack specifications a page at a time through the pack specification service, and deletes
 * through the same service. Its detail window is opened by the item's id, and the shared list
 * behaviour comes from EntityIndexVM.
 */
using Bralebex.Backoffice.UI.Views;
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.DependencyInjection.Infrastructure;
using System.Windows;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// The list of pack specifications.
/// </summary>
public partial class PackSpecIndexVM : EntityIndexVM<PackSpec>
{
    private readonly IPackSpecService _service = ServiceLocator.GetRequiredService<IPackSpecService>();

    public PackSpecIndexVM()
    {
        // The first load starts without being awaited, so the constructor returns before any page
        // arrives.
        _ = Refresh();
    }

    protected override Task<PaginatedResult<PackSpec>> GetPageAsync(int pageNumber, int pageSize, string search) =>
        _service.GetPaginatedAsync(pageNumber, pageSize, search);

    /// <summary>
    /// With no item, the window gets a null id.
    /// </summary>
    protected override Window? CreateDetailWindow(PackSpec? item) => new PackSpecDetailWindow(item?.Id);

    protected override Task<bool> DeleteItemAsync(PackSpec item) => _service.DeleteAsync(item);
}
