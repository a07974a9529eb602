/*
 * Edits an employee through the shared detail base. A given id is loaded at construction, and with
 * no id a blank new employee stays. Save and Cancel both raise RequestClose.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.DependencyInjection.Infrastructure;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// Creates or edits an employee.
/// </summary>
public partial class EmployeeDetailVM : EntityDetailVM<Employee>
{
    private readonly IEmployeeService _service = ServiceLocator.GetRequiredService<IEmployeeService>();

    public EmployeeDetailVM(Guid? employeeId = null)
    {
        _ = LoadAsync(employeeId);
    }

    public event Action? RequestClose;

    /// <summary>
    /// The saved flag is dropped, so a save and a cancel look the same to listeners.
    /// </summary>
    protected override void Close(bool saved) => RequestClose?.Invoke();

    protected override async Task<Employee?> FindAsync(Guid id) => await _service.FindByIdAsync(id);

    protected override Task<Guid> SaveEntityAsync(Employee entity) => _service.SaveAsync(entity);
}
