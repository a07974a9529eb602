using Bralebex.Backoffice.UI.Views;
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.DependencyInjection.Infrastructure;
using System.Windows;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// The list of egg sizes, edited and deleted here; new sizes are not added from it.
/// </summary>
public partial class EggSizeIndexVM : EntityIndexVM<EggSize>
{
    private readonly IEggSizeService _service = ServiceLocator.GetRequiredService<IEggSizeService>();

    public EggSizeIndexVM()
    {
        _ = Refresh();
    }

    protected override Task<PaginatedResult<EggSize>> GetPageAsync(int pageNumber, int pageSize, string search) =>
        _service.GetPaginatedAsync(pageNumber, pageSize, search);

    public override bool CanAdd => false;

    protected override Window? CreateDetailWindow(EggSize? item) => item?.Id is Guid id ? new EggSizeDetailWindow(id) : null;

    /// <summary>
    /// The service has no delete of its own: the size is saved marked deleted, as the
    /// repositories' delete marks a row.
    /// </summary>
    protected override async Task<bool> DeleteItemAsync(EggSize item)
    {
        item.IsDeleted = true;
        await _service.SaveAsync(item);
        return true;
    }
}
