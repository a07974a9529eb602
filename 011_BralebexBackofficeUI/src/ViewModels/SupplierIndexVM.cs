/*
 * Shows the suppliers page by page with a search text, on the Excel-capable index base. It opens a
 * supplier detail window for a new or an existing supplier, and deletes through the supplier
 * service. The constructor starts the first load without awaiting it.
 */
using Bralebex.Backoffice.UI.Views;
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.DependencyInjection.Infrastructure;
using System.Windows;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// The list of suppliers.
/// </summary>
public partial class SupplierIndexVM : ExcelEntityIndexVM<Supplier>
{
    private readonly ISupplierService _service = ServiceLocator.GetRequiredService<ISupplierService>();

    public SupplierIndexVM()
    {
        _ = Refresh();
    }

    protected override Task<PaginatedResult<Supplier>> GetPageAsync(int pageNumber, int pageSize, string search) =>
        _service.GetPaginatedAsync(pageNumber, pageSize, search);

    /// <summary>
    /// A null item opens the window with a null id, for a new supplier.
    /// </summary>
    protected override Window? CreateDetailWindow(Supplier? item) => new SupplierDetailWindow(item?.Id);

    protected override Task<bool> DeleteItemAsync(Supplier item) => _service.DeleteAsync(item);
}
