using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.DependencyInjection.Infrastructure;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// Creates or edits a terminal template.
/// </summary>
public partial class TerminalTemplateDetailVM : EntityDetailVM<TerminalTemplate>
{
    private readonly ITerminalTemplateService _service = ServiceLocator.GetRequiredService<ITerminalTemplateService>();

    public TerminalTemplateDetailVM(Guid? terminalTemplateId = null)
    {
        _ = LoadAsync(terminalTemplateId);
    }

    protected override void Close(bool saved) => Window?.Close();

    protected override async Task<TerminalTemplate?> FindAsync(Guid id) => await _service.FindByIdAsync(id);

    protected override Task<Guid> SaveEntityAsync(TerminalTemplate entity) => _service.SaveAsync(entity);
}
