using CommunityToolkit.Mvvm.ComponentModel;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.DependencyInjection.Infrastructure;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// Edits the back office's shared configuration: the default series, overall and per document type.
/// </summary>
public partial class BackofficeConfigurationVM : EntityDetailVM<BackofficeConfiguration>
{
    private readonly IBackofficeConfigurationService _service = ServiceLocator.GetRequiredService<IBackofficeConfigurationService>();
    private readonly ISeriesService _seriesService = ServiceLocator.GetRequiredService<ISeriesService>();

    private static readonly string[] Includes =
    [
        nameof(BackofficeConfiguration.DefaultSeries),
        nameof(BackofficeConfiguration.DocumentTypeSeriesDefaults)
    ];

    [ObservableProperty]
    private List<Series> seriesOptions = [];

    public event Action? RequestClose;

    public BackofficeConfigurationVM()
    {
        _ = LoadConfigurationAsync();
    }

    private async Task LoadConfigurationAsync()
    {
        try
        {
            SeriesOptions = await _seriesService.GetAllAsync();
            Entity = await _service.GetAsync(Includes) ?? new BackofficeConfiguration();
        }
        catch (Exception ex)
        {
            _messageDialogService.ShowError(ex.Message, "Erro ao carregar a configuração");
        }
    }

    protected override void Close(bool saved) => RequestClose?.Invoke();

    protected override async Task<BackofficeConfiguration?> FindAsync(Guid id) => await _service.GetAsync(Includes);

    protected override Task<Guid> SaveEntityAsync(BackofficeConfiguration entity)
    {
        entity.DefaultSeriesId = entity.DefaultSeries?.Id ?? entity.DefaultSeriesId;
        return _service.UpdateAsync(entity);
    }
}
