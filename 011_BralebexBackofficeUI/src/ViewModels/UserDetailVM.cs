using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.DependencyInjection.Infrastructure;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// Creates or edits a user.
/// </summary>
public partial class UserDetailVM : EntityDetailVM<User>
{
    private readonly IUserService _service = ServiceLocator.GetRequiredService<IUserService>();

    public UserDetailVM(Guid? userId = null)
    {
        _ = LoadAsync(userId);
    }

    public event Action? RequestClose;

    protected override void Close(bool saved) => RequestClose?.Invoke();

    protected override async Task<User?> FindAsync(Guid id) => await _service.FindByIdAsync(id);

    protected override Task<Guid> SaveEntityAsync(User entity) => _service.SaveAsync(entity);
}
