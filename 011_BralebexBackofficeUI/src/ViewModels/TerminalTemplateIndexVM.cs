/*
 * Supplies the base list with terminal template data and actions: pages come from the template
 * service by page number, size and search text, and deletions go to the same service. A null item
 * opens the detail window with a null id, for a new template. The constructor starts the first
 * load without waiting.
 */
using Bralebex.Backoffice.UI.Views;
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.DependencyInjection.Infrastructure;
using System.Windows;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// The list of terminal templates.
/// </summary>
public partial class TerminalTemplateIndexVM : EntityIndexVM<TerminalTemplate>
{
    private readonly ITerminalTemplateService _service = ServiceLocator.GetRequiredService<ITerminalTemplateService>();

    public TerminalTemplateIndexVM()
    {
        _ = Refresh();
    }

    protected override Task<PaginatedResult<TerminalTemplate>> GetPageAsync(int pageNumber, int pageSize, string search) =>
        _service.GetPaginatedAsync(pageNumber, pageSize, search);

    protected override Window? CreateDetailWindow(TerminalTemplate? item) => new TerminalTemplateDetailWindow(item?.Id);

    protected override Task<bool> DeleteItemAsync(TerminalTemplate item) => _service.DeleteAsync(item);
}
