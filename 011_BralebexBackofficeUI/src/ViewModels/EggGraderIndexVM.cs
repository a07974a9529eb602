/*
 * Lists egg graders a page at a time through the grader service, with the search text passed
 * unchanged. Rows open in the grader detail window by id, and delete goes to the service.
 */
using Bralebex.Backoffice.UI.Views;
using Bralebex.Client.Wpf.BackofficeWindows;
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.DependencyInjection.Infrastructure;
using System.Windows;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// The list of egg graders.
/// </summary>
public partial class EggGraderIndexVM : EntityIndexVM<EggGrader>
{
    private readonly IEggGraderService _service = ServiceLocator.GetRequiredService<IEggGraderService>();

    public EggGraderIndexVM()
    {
        // The first page load starts here without being awaited.
        _ = Refresh();
    }

    protected override Task<PaginatedResult<EggGrader>> GetPageAsync(int pageNumber, int pageSize, string search) =>
        _service.GetPaginatedAsync(pageNumber, pageSize, search);

    /// <summary>
    /// A null item gives a null id, so the window opens for a new grader.
    /// </summary>
    protected override Window? CreateDetailWindow(EggGrader? item) => new EggGraderDetailWindow(item?.Id);

    /// <summary>
    /// Whatever the service returns is passed back as the delete result.
    /// </summary>
    protected override Task<bool> DeleteItemAsync(EggGrader item) => _service.DeleteAsync(item);
}
