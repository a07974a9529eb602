using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.DependencyInjection.Infrastructure;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// Creates or edits a customer.
/// </summary>
public partial class CustomerDetailVM : EntityDetailVM<Customer>
{
    private readonly ICustomerService _service = ServiceLocator.GetRequiredService<ICustomerService>();

    public CustomerDetailVM(Guid? customerId = null)
    {
        _ = LoadAsync(customerId);
    }

    public event Action? RequestClose;

    protected override void Close(bool saved) => RequestClose?.Invoke();

    protected override async Task<Customer?> FindAsync(Guid id) => await _service.FindByIdAsync(id);

    protected override Task<Guid> SaveEntityAsync(Customer entity) => _service.SaveAsync(entity);
}
