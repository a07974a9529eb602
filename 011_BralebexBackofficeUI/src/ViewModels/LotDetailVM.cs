using CommunityToolkit.Mvvm.Input;
using Bralebex.Backoffice.UI.Views;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.DependencyInjection.Infrastructure;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// Shows and edits a lot, and opens its traceability.
/// </summary>
public partial class LotDetailVM : EntityDetailVM<Lot>
{
    private readonly ILotService _service = ServiceLocator.GetRequiredService<ILotService>();

    public event Action? RequestClose;

    public LotDetailVM(Lot lot)
    {
        Entity = lot;
        _ = LoadAsync(lot.Id);
    }

    protected override void Close(bool saved) => RequestClose?.Invoke();

    protected override async Task<Lot?> FindAsync(Guid id) => await _service.FindByIdAsync(id,
        [nameof(Lot.LotType), nameof(Lot.Product), nameof(Lot.Supplier), nameof(Lot.EggProductionSystem)]);

    protected override Task<Guid> SaveEntityAsync(Lot entity) => _service.SaveAsync(entity);

    /// <summary>
    /// Traces this lot by its code: the lots it consumed and the documents that moved it.
    /// </summary>
    [RelayCommand]
    public void Trace()
    {
        var window = new TraceabilityWindow { Owner = Window };
        var viewModel = (TraceabilityVM)window.DataContext;
        viewModel.SearchQuery = Entity.Code;
        _ = viewModel.Search();
        window.ShowDialog();
    }
}
