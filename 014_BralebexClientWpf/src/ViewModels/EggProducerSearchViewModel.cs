using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bralebex.Core.Enums;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.ValueObjects;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.UI.Interfaces;

namespace Bralebex.Client.Wpf.ViewModels;

/// <summary>
/// Lists the egg origins (producer site, its location and supplier) of a production system,
/// optionally of one producer type and only at the eligible locations, and closes with the chosen
/// origin.
/// </summary>
public partial class EggProducerSearchViewModel : ObservableObject
{
    private readonly IEggOriginService _eggOriginService;
    private readonly IUIThreadHelper _uiThreadHelper;

    private readonly Guid? _eggProductionSystemId;
    private readonly EggProducerTypeCode? _eggProducerType;
    private readonly List<Guid>? _eligibleEggProducerIds;

    /// <summary>
    /// Invoked with (true, origin) on confirm and (false, null) on cancel.
    /// </summary>
    public Action<bool, EggOrigin?>? RequestClose;

    public ObservableCollection<EggOrigin> Items { get; } = [];

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(ConfirmCommand))]
    public partial EggOrigin? SelectedItem { get; set; }

    [ObservableProperty]
    public partial string SearchQuery { get; set; } = string.Empty;

    public EggProducerSearchViewModel(Guid? eggProductionSystemId = null, EggProducerTypeCode? eggProducerType = null, List<Guid>? eligibleEggProducerIds = null)
    {
        _eggOriginService = ServiceLocator.GetRequiredService<IEggOriginService>();
        _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();

        _eggProductionSystemId = eggProductionSystemId;
        _eggProducerType = eggProducerType;
        _eligibleEggProducerIds = eligibleEggProducerIds;

        _ = RefreshItemsAsync();
    }

    public async Task RefreshItemsAsync()
    {
        var filter = new EggOriginFilter
        {
            EggProductionSystemId = _eggProductionSystemId,
            EggProducerTypeCode = _eggProducerType,
            LocationIds = _eligibleEggProducerIds,
        };

        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            var origins = await _eggOriginService.GetAllAsync(filter);
            var search = SearchQuery.Trim();
            var selectedCode = SelectedItem?.Code;

            Items.Clear();
            foreach (var origin in origins
                .Where(o => search.Length == 0
                    || o.Code.Contains(search, StringComparison.OrdinalIgnoreCase)
                    || o.SupplierName.Contains(search, StringComparison.OrdinalIgnoreCase))
                .OrderBy(o => o.SupplierName)
                .ThenBy(o => o.Code))
            {
                Items.Add(origin);
            }

            SelectedItem = Items.FirstOrDefault(o => o.Code == selectedCode);
        });
    }

    [RelayCommand]
    private async Task Search()
    {
        await RefreshItemsAsync();
    }

    [RelayCommand]
    private void Cancel()
    {
        RequestClose?.Invoke(false, null);
    }

    [RelayCommand(CanExecute = nameof(CanConfirm))]
    private void Confirm()
    {
        if (SelectedItem == null)
        {
            return;
        }

        RequestClose?.Invoke(true, SelectedItem);
    }

    private bool CanConfirm() => SelectedItem != null;

    [RelayCommand]
    private void GridDoubleClick()
    {
        Confirm();
    }
}
