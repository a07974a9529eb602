/*
 * View model for an egg collection overview. It loads egg production systems and active
 * production-site locations as filter choices, then builds summary rows from the non-canceled GR
 * documents whose lay date falls in the chosen range. A change to either date or either selection
 * starts a reload of the rows that is not awaited. Each reload replaces Rows on the UI thread and
 * then raises change notices for the breakage rate and its brush. The constructor gets its
 * services from the service locator and starts initialization, which loads both filter lists
 * before the first load of rows.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.UI.Interfaces;
using Bralebex.UI.Wpf.GroupDescriptions;

namespace Bralebex.Backoffice.UI.ViewModels;

public partial class EggCollectionOverviewVM : ObservableObject
{
    private readonly IDocumentService _documentService;
    private readonly IEggProductionSystemService _eggProductionSystemService;
    private readonly ILocationService _locationService;
    private readonly IUIThreadHelper _uIThreadHelper;

    /// <summary>
    /// Both dates hold midnight values: the setters drop the time part, and the constructor seeds
    /// both with today.
    /// </summary>
    private DateTime _startDate;
    private DateTime _endDate;
    private EggCollectionSummary? _selectedRow;

    [ObservableProperty]
    public partial EggProductionSystem? SelectedEggProductionSystem { get; set; }

    [ObservableProperty]
    public partial Location? SelectedEggProductionSite { get; set; }

    public ObservableCollection<EggProductionSystem> EggProductionSystems { get; } = [];
    public ObservableCollection<Location> EggProductionSites { get; } = [];
    public DateTime StartDate
    {
        get => _startDate;
        set
        {
            // SetProperty compares whole days, so setting 14:30 on the day already held changes
            // nothing and starts no reload.
            var normalized = value.Date;

            if (!SetProperty(ref _startDate, normalized)) return;

            // This keeps StartDate no later than EndDate. For example, with an end of the 5th, a
            // start of the 10th moves EndDate to the 10th; that setter starts its own refresh, so
            // this path starts two refreshes.
            if (normalized > EndDate.Date)
                EndDate = normalized;

            _ = RefreshItemsAsync();
        }
    }

    public DateTime EndDate
    {
        get => _endDate;
        set
        {
            var normalized = value.Date;

            if (!SetProperty(ref _endDate, normalized)) return;

            // This mirrors the StartDate setter: an end before the start pulls StartDate back, and
            // both setters then refresh.
            if (normalized < StartDate.Date)
                StartDate = normalized;

            _ = RefreshItemsAsync();
        }
    }

    public EggCollectionSummary? SelectedRow
    {
        get => _selectedRow;
        set => SetProperty(ref _selectedRow, value);
    }

    public ObservableCollection<EggCollectionSummary> Rows { get; } = [];

    /// <summary>
    /// Cracked eggs as a percentage of all the eggs listed, with each quantity taken to its base
    /// unit.
    /// </summary>
    public decimal BreakageRate
    {
        get
        {
            // Each quantity is multiplied by its UOM factor to reach base units. For example, 10
            // at factor 30 plus 1 cracked at factor 30 gives 30 × 100 / 330 ≈ 9.09. A zero total
            // returns 0 rather than dividing by zero.
            var total = Rows.Sum(r => r.Quantity * r.Uom.Factor);
            return total == 0 ? 0 : Rows.Where(r => r.Category == EggCollectionCategory.Cracked)
                .Sum(r => r.Quantity * r.Uom.Factor) * 100 / total;
        }
    }

    /// <summary>
    /// This is recomputed on every read, and bindings see a change only through
    /// NotifyCalculatedPropertiesChanged.
    /// </summary>
    public string BreakageBrush => GetBreakageBrush(BreakageRate);

    private readonly DateTime _defaultDate = DateTime.Today;

    public EggCollectionOverviewVM()
    {
        _documentService = ServiceLocator.GetRequiredService<IDocumentService>();
        _eggProductionSystemService = ServiceLocator.GetRequiredService<IEggProductionSystemService>();
        _locationService = ServiceLocator.GetRequiredService<ILocationService>();
        _uIThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();

        // The default view of the sites is grouped by each site's Parent, which
        // RefreshEggProductionSitesAsync loads along with the site.
        System.Windows.Data.CollectionViewSource.GetDefaultView(EggProductionSites)
            .GroupDescriptions.Add(
                new EntityByIdGroupDescription<Location, Location>(l => l.Parent!));

        _startDate = _defaultDate;
        _endDate = _defaultDate;

        // This is not awaited, so the constructor returns before any list or row has loaded.
        _ = InitializeAsync();
    }

    /// <summary>
    /// These generated hooks run after a selection changes; a null selection later means no filter
    /// on that field.
    /// </summary>
    partial void OnSelectedEggProductionSystemChanged(EggProductionSystem? value)
    {
        _ = RefreshItemsAsync();
    }

    partial void OnSelectedEggProductionSiteChanged(Location? value)
    {
        _ = RefreshItemsAsync();
    }

    private async Task InitializeAsync()
    {
        // Both filter lists finish loading before the first row load.
        await RefreshDataAsync();
        await RefreshItemsAsync();
    }

    private async Task RefreshDataAsync()
    {
        Task[] tasks =
        [
            RefreshEggProductionSystemsAsync(),
            RefreshEggProductionSitesAsync()
        ];

        // The two list loads run at the same time and are awaited together.
        await Task.WhenAll(tasks);
    }

    private async Task RefreshEggProductionSystemsAsync()
    {
        var eggProductionSystems = await _eggProductionSystemService.GetAllAsync();

        // The bound collection is changed only inside the UI-thread call.
        await _uIThreadHelper.RunOnUIThreadAsync(() =>
        {
            EggProductionSystems.Clear();
            foreach (var eggProductionSystem in eggProductionSystems)
                EggProductionSystems.Add(eggProductionSystem);
        });
    }

    private async Task RefreshEggProductionSitesAsync()
    {
        var filter = new LocationFilter
        {
            TypeIds = [LocationType.EggProductionSiteId],
            IsActive = true
        };

        // Parent is requested so the grouping set up in the constructor has a key.
        var areas = await _locationService.GetAllAsync(null, filter,
        [
            nameof(Location.Parent),
        ]);

        await _uIThreadHelper.RunOnUIThreadAsync(() =>
        {
            EggProductionSites.Clear();

            foreach (var l in areas)
                EggProductionSites.Add(l);
        });
    }

    private async Task RefreshItemsAsync()
    {
        // A collection is a GR document: eggs entered at a production site, its origin, with their
        // lay date.
        var documents = await _documentService.GetAllAsync(null, new DocumentFilter
        {
            DocumentTypeId = DocumentType.GRId,
            ExcludedDocumentStatusIds = [DocumentStatus.CanceledId]
        },
        [
            nameof(Document.OriginLocation),
            $"{nameof(Document.DocumentLines)}.{nameof(DocumentLine.Product)}.{nameof(Product.EggProductionSystem)}",
            $"{nameof(Document.DocumentLines)}.{nameof(DocumentLine.UOM)}"
        ]);

        // Filtering happens in memory after all non-canceled GR documents are fetched. A null
        // LayDate fails both comparisons, so such documents are dropped. Lines with no origin
        // site, production system or UOM are skipped. Dirty and cracked defects become their own
        // categories, and any other defect counts as CatA. The rows are ordered by newest
        // registration first.
        var rows = documents
            .Where(d => d.LayDate?.Date >= StartDate && d.LayDate?.Date <= EndDate)
            .SelectMany(d => (d.DocumentLines ?? []).Select(l => (Document: d, Line: l,
                Site: d.OriginLocation)))
            .Where(x => x.Site != null && x.Line.Product?.EggProductionSystem != null && x.Line.UOM != null)
            .Where(x => SelectedEggProductionSite == null || x.Site!.Id == SelectedEggProductionSite.Id)
            .Where(x => SelectedEggProductionSystem == null
                        || x.Line.Product!.EggProductionSystemId == SelectedEggProductionSystem.Id)
            .Select(x => new EggCollectionSummary
            {
                EggProductionSite = x.Site!,
                ProductionSystem = x.Line.Product!.EggProductionSystem!,
                LayDate = x.Document.LayDate!.Value.Date,
                Category = x.Line.Product.EggDefectId == EggDefect.DirtyId ? EggCollectionCategory.Dirty
                    : x.Line.Product.EggDefectId == EggDefect.CrackedId ? EggCollectionCategory.Cracked
                    : EggCollectionCategory.CatA,
                Quantity = x.Line.Quantity,
                Uom = x.Line.UOM!,
                RegisteredAt = x.Document.Date
            })
            .OrderByDescending(r => r.RegisteredAt)
            .ToList();

        await _uIThreadHelper.RunOnUIThreadAsync(() =>
        {
            // The rows are cleared and refilled in one UI-thread call, and the notice follows so
            // that BreakageRate sums the new rows.
            Rows.Clear();
            foreach (var row in rows)
                Rows.Add(row);

            NotifyCalculatedPropertiesChanged();
        });
    }

    private void NotifyCalculatedPropertiesChanged()
    {
        OnPropertyChanged(nameof(BreakageRate));
        OnPropertyChanged(nameof(BreakageBrush));
    }

    /// <summary>
    /// A rate above 7 gets the first brush and a rate above 3 up to 7 gets the second; anything
    /// else gets the last. Exactly 7 therefore gets the middle brush.
    /// </summary>
    private static string GetBreakageBrush(decimal breakageRate)
    {
        if (breakageRate > 7m)
            return "#C92A2A";

        if (breakageRate > 3m)
            return "#B35C00";

        return "#16803C";
    }
}

/// <summary>
/// One line of a collection document: its site, system, lay date, category, quantity in its own
/// UOM, and the date the document was registered.
/// </summary>
public sealed class EggCollectionSummary
{
    public required Location EggProductionSite { get; set; }
    public required EggProductionSystem ProductionSystem { get; set; }
    public required DateTime LayDate { get; set; }

    public EggCollectionCategory Category { get; set; }
    /// <summary>
    /// Any category value not listed here shows as "-".
    /// </summary>
    public string CategoryDisplay => Category switch
    {
        EggCollectionCategory.CatA => "Cat. A",
        EggCollectionCategory.Dirty => "Sujos",
        EggCollectionCategory.Cracked => "Fissurados",
        _ => "-"
    };

    public decimal Quantity { get; set; }
    public required UOM Uom { get; set; }

    public DateTime RegisteredAt { get; set; }
}
