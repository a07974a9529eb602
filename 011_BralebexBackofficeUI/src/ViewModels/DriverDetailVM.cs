/*
 * Edits a driver through the shared detail base. The constructor loads the driver by id, and with
 * no id a blank new one stays. Save and Cancel both end in RequestClose.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.DependencyInjection.Infrastructure;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// Creates or edits a driver.
/// </summary>
public partial class DriverDetailVM : EntityDetailVM<Driver>
{
    private readonly IDriverService _service = ServiceLocator.GetRequiredService<IDriverService>();

    public DriverDetailVM(Guid? driverId = null)
    {
        _ = LoadAsync(driverId);
    }

    public event Action? RequestClose;

    /// <summary>
    /// The saved flag is dropped, so listeners cannot tell a save from a cancel.
    /// </summary>
    protected override void Close(bool saved) => RequestClose?.Invoke();

    protected override async Task<Driver?> FindAsync(Guid id) => await _service.FindByIdAsync(id);

    protected override Task<Guid> SaveEntityAsync(Driver entity) => _service.SaveAsync(entity);
}
