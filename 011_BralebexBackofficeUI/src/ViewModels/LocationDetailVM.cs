using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.DependencyInjection.Infrastructure;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// Creates or edits a location.
/// </summary>
public partial class LocationDetailVM : EntityDetailVM<Location>
{
    private readonly ILocationService _service = ServiceLocator.GetRequiredService<ILocationService>();

    public LocationDetailVM(Guid? locationId = null)
    {
        _ = LoadAsync(locationId);
    }

    public event Action? RequestClose;

    protected override void Close(bool saved) => RequestClose?.Invoke();

    protected override async Task<Location?> FindAsync(Guid id) => await _service.FindByIdAsync(id);

    protected override Task<Guid> SaveEntityAsync(Location entity) => _service.SaveAsync(entity);
}
