/*
 * Feeds an employee picker with pages of search results from a service the caller supplies.
 */
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// Picks an employee.
/// </summary>
public partial class EmployeeSearchVM : EntitySearchVM<Employee>
{
    private readonly IEmployeeService _employeeService;

    public EmployeeSearchVM(IEmployeeService employeeService)
    {
        _employeeService = employeeService;
        // Refresh runs only after the field is set, since GetPageAsync reads _employeeService.
        _ = Refresh();
    }

    protected override Task<PaginatedResult<Employee>> GetPageAsync(int pageNumber, int pageSize, string search) =>
        _employeeService.GetPaginatedAsync(pageNumber, pageSize, search);
}
