/*
 * Lists egg producer sites a page at a time through the site service, with the search text passed
 * unchanged. A row opens in the site detail window by its id, and delete is done by the service.
 */
using Bralebex.Backoffice.UI.Views;
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.DependencyInjection.Infrastructure;
using System.Windows;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// The list of egg producer sites.
/// </summary>
public partial class EggProducerSiteIndexVM : EntityIndexVM<EggProducerSite>
{
    private readonly IEggProducerSiteService _service = ServiceLocator.GetRequiredService<IEggProducerSiteService>();

    public EggProducerSiteIndexVM()
    {
        // The first page load starts without being awaited.
        _ = Refresh();
    }

    protected override Task<PaginatedResult<EggProducerSite>> GetPageAsync(int pageNumber, int pageSize, string search) =>
        _service.GetPaginatedAsync(pageNumber, pageSize, search);

    /// <summary>
    /// Only the id is passed. A null item gives a null id, which opens a new site.
    /// </summary>
    protected override Window? CreateDetailWindow(EggProducerSite? item) => new EggProducerSiteDetailWindow(item?.Id);

    /// <summary>
    /// The service result becomes the delete result.
    /// </summary>
    protected override Task<bool> DeleteItemAsync(EggProducerSite item) => _service.DeleteAsync(item);
}
