using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.DependencyInjection.Infrastructure;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// Creates or edits a terminal.
/// </summary>
public partial class TerminalDetailVM : EntityDetailVM<Terminal>
{
    private readonly ITerminalService _service = ServiceLocator.GetRequiredService<ITerminalService>();

    private readonly Guid? _terminalId;
    private Task? _initializeTask;

    public TerminalDetailVM(Guid? terminalId = null)
    {
        _terminalId = terminalId;
    }

    /// <summary>
    /// Loads the terminal once; the window awaits it before arranging its tabs.
    /// </summary>
    public Task EnsureInitializedAsync() => _initializeTask ??= LoadAsync(_terminalId);

    public event Action? RequestClose;

    protected override void Close(bool saved) => RequestClose?.Invoke();

    protected override async Task<Terminal?> FindAsync(Guid id) => await _service.FindByIdAsync(id);

    protected override Task<Guid> SaveEntityAsync(Terminal entity) => _service.SaveAsync(entity);
}
