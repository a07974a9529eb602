using Bralebex.Backoffice.UI.Views;
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.DependencyInjection.Infrastructure;
using System.Windows;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// The list of carriers.
/// </summary>
public partial class CarrierIndexVM : EntityIndexVM<Carrier>
{
    private readonly ICarrierService _service = ServiceLocator.GetRequiredService<ICarrierService>();

    public CarrierIndexVM()
    {
        // The first page is requested without being awaited, so the list fills in after
        // construction.
        _ = Refresh();
    }

    protected override Task<PaginatedResult<Carrier>> GetPageAsync(int pageNumber, int pageSize, string search) =>
        _service.GetPaginatedAsync(pageNumber, pageSize, search);

    /// <summary>
    /// A null item opens the window for a new carrier. Otherwise the window gets only the id, not
    /// the listed instance.
    /// </summary>
    protected override Window? CreateDetailWindow(Carrier? item) => new CarrierDetailWindow(item?.Id);

    protected override Task<bool> DeleteItemAsync(Carrier item) => _service.DeleteAsync(item);
}
