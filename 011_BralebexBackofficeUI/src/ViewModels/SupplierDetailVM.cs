using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.DependencyInjection.Infrastructure;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// Creates or edits a supplier.
/// </summary>
public partial class SupplierDetailVM : EntityDetailVM<Supplier>
{
    private readonly ISupplierService _service = ServiceLocator.GetRequiredService<ISupplierService>();

    public SupplierDetailVM(Guid? supplierId = null)
    {
        _ = LoadAsync(supplierId);
    }

    public event Action? RequestClose;

    protected override void Close(bool saved) => RequestClose?.Invoke();

    protected override async Task<Supplier?> FindAsync(Guid id) => await _service.FindByIdAsync(id);

    protected override Task<Guid> SaveEntityAsync(Supplier entity) => _service.SaveAsync(entity);
}
