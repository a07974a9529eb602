/*
 * Lists employees a page at a time, passing the search text to the employee service unchanged. A
 * row opens in the employee detail window by id, and delete goes to the service.
 */
using Bralebex.Backoffice.UI.Views;
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.DependencyInjection.Infrastructure;
using System.Windows;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// The list of employees.
/// </summary>
public partial class EmployeeIndexVM : ExcelEntityIndexVM<Employee>
{
    private readonly IEmployeeService _service = ServiceLocator.GetRequiredService<IEmployeeService>();

    public EmployeeIndexVM()
    {
        // The first page load starts here without being awaited.
        _ = Refresh();
    }

    protected override Task<PaginatedResult<Employee>> GetPageAsync(int pageNumber, int pageSize, string search) =>
        _service.GetPaginatedAsync(pageNumber, pageSize, search);

    /// <summary>
    /// A null item passes a null id, so the window opens on a blank new employee.
    /// </summary>
    protected override Window? CreateDetailWindow(Employee? item) => new EmployeeDetailWindow(item?.Id);

    /// <summary>
    /// The service result becomes the delete result.
    /// </summary>
    protected override Task<bool> DeleteItemAsync(Employee item) => _service.DeleteAsync(item);
}
