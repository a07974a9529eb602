using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.DependencyInjection.Infrastructure;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// Edits the company record (there is one).
/// </summary>
public partial class CompanyDetailVM : EntityDetailVM<Company>
{
    private readonly ICompanyService _service = ServiceLocator.GetRequiredService<ICompanyService>();

    public event Action? RequestClose;

    public CompanyDetailVM()
    {
        _ = LoadCompanyAsync();
    }

    private async Task LoadCompanyAsync()
    {
        try
        {
            // With no company stored yet, an empty one is edited, so the form always has an
            // entity.
            Entity = await _service.GetAsync() ?? new Company();
        }
        catch (Exception ex)
        {
            _messageDialogService.ShowError(ex.Message, "Erro ao carregar a empresa");
        }
    }

    protected override void Close(bool saved) => RequestClose?.Invoke();

    /// <summary>
    /// The id is ignored because there is a single company record.
    /// </summary>
    protected override async Task<Company?> FindAsync(Guid id) => await _service.GetAsync();

    /// <summary>
    /// Saving always goes through update, including for a company created empty above.
    /// </summary>
    protected override Task<Guid> SaveEntityAsync(Company entity) => _service.UpdateAsync(entity);
}
