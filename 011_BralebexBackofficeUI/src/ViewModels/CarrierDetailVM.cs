using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.DependencyInjection.Infrastructure;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// Creates or edits a carrier.
/// </summary>
public partial class CarrierDetailVM : EntityDetailVM<Carrier>
{
    private readonly ICarrierService _service = ServiceLocator.GetRequiredService<ICarrierService>();

    public CarrierDetailVM(Guid? carrierId = null)
    {
        // Loading starts without being awaited, so the view model exists before the carrier is
        // read.
        _ = LoadAsync(carrierId);
    }

    public event Action? RequestClose;

    /// <summary>
    /// The saved flag is not passed on, so the window closes the same way after a save or a cancel.
    /// </summary>
    protected override void Close(bool saved) => RequestClose?.Invoke();

    protected override async Task<Carrier?> FindAsync(Guid id) => await _service.FindByIdAsync(id);

    protected override Task<Guid> SaveEntityAsync(Carrier entity) => _service.SaveAsync(entity);
}
