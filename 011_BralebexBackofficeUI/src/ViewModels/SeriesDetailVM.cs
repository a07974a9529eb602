/*
 * Edits a single document series through the series service. The constructor starts loading
 * without awaiting it, and a null id starts a new series.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.DependencyInjection.Infrastructure;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// Creates or edits a document series.
/// </summary>
public partial class SeriesDetailVM : EntityDetailVM<Series>
{
    private readonly ISeriesService _service = ServiceLocator.GetRequiredService<ISeriesService>();

    public SeriesDetailVM(Guid? seriesId = null)
    {
        _ = LoadAsync(seriesId);
    }

    /// <summary>
    /// Closes the owning window directly instead of raising an event for the view.
    /// </summary>
    protected override void Close(bool saved) => Window?.Close();

    protected override async Task<Series?> FindAsync(Guid id) => await _service.FindByIdAsync(id);

    protected override Task<Guid> SaveEntityAsync(Series entity) => _service.SaveAsync(entity);
}
