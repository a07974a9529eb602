using Bralebex.Backoffice.UI.Views;
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.DependencyInjection.Infrastructure;
using System.Windows;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// The list of lots (lots are made by the documents; here they are viewed, edited and deleted).
/// </summary>
public partial class LotIndexVM : EntityIndexVM<Lot>
{
    private readonly ILotService _service = ServiceLocator.GetRequiredService<ILotService>();

    public LotIndexVM()
    {
        _ = Refresh();
    }

    protected override Task<PaginatedResult<Lot>> GetPageAsync(int pageNumber, int pageSize, string search) =>
        _service.GetPaginatedAsync(pageNumber, pageSize, search);

    public override bool CanAdd => false;

    protected override Window? CreateDetailWindow(Lot? item) => item is null ? null : new LotDetailWindow(item);

    /// <summary>
    /// The lot service has no delete: a lot is deleted by saving it marked as deleted, which is
    /// also how the offline terminals receive it.
    /// </summary>
    protected override async Task<bool> DeleteItemAsync(Lot item)
    {
        item.IsDeleted = true;
        await _service.SaveAsync(item);
        return true;
    }
}
