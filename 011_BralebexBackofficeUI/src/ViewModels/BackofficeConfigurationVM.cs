using CommunityToolkit.Mvvm.ComponentModel;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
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
    private readonly IDocumentTypeService _documentTypeService = ServiceLocator.GetRequiredService<IDocumentTypeService>();

    private static readonly string[] Includes =
    [
        nameof(BackofficeConfiguration.DefaultSeries),
        nameof(BackofficeConfiguration.DocumentTypeSeriesDefaults)
    ];

    /// <summary>The online series: a back-office default must be one of them.</summary>
    [ObservableProperty]
    private List<Series> seriesOptions = [];

    /// <summary>What a document type's row may choose: the general default, then each online series.</summary>
    [ObservableProperty]
    private List<BackofficeSeriesSelectionOption> seriesSelectionOptions = [];

    /// <summary>One row for each document type that the back office creates.</summary>
    [ObservableProperty]
    private List<BackofficeDocumentTypeSeriesDefaultRow> documentTypeRows = [];

    public event Action? RequestClose;

    public BackofficeConfigurationVM()
    {
        _ = LoadConfigurationAsync();
    }

    private async Task LoadConfigurationAsync()
    {
        try
        {
            SeriesOptions = await _seriesService.GetAllAsync(filter: new SeriesFilter { IsOffline = false });
            Entity = await _service.GetAsync(Includes) ?? new BackofficeConfiguration();
            SeriesSelectionOptions = [new BackofficeSeriesSelectionOption(), .. SeriesOptions.Select(series => new BackofficeSeriesSelectionOption { Series = series })];
            var documentTypes = await _documentTypeService.GetAllAsync(filter: new DocumentTypeFilter { IsActive = true, CanBeCreatedInBackoffice = true });
            DocumentTypeRows = documentTypes.Select(documentType =>
            {
                var seriesId = Entity.DocumentTypeSeriesDefaults?.FirstOrDefault(d => d.DocumentTypeId == documentType.Id)?.SeriesId;
                return new BackofficeDocumentTypeSeriesDefaultRow
                {
                    DocumentType = documentType,
                    SelectedOption = SeriesSelectionOptions.FirstOrDefault(o => o.Series is not null && o.Series.Id == seriesId) ?? SeriesSelectionOptions[0]
                };
            }).ToList();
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
        // A row left on the general default stores no series of its own.
        entity.DocumentTypeSeriesDefaults = DocumentTypeRows
            .Where(row => row.SelectedOption.Series is not null)
            .Select(row => new BackofficeDocumentTypeSeriesDefault { DocumentTypeId = row.DocumentType.Id, SeriesId = row.SelectedOption.Series!.Id })
            .ToList();
        return _service.UpdateAsync(entity);
    }
}
