using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.Events.Events;
using Bralebex.Events.Interfaces;
using Bralebex.UI.Interfaces;

namespace Bralebex.Client.Wpf.ViewModels;

/// <summary>
/// Terminal supplier search: lists the suppliers that match the caller's filter and the typed
/// search, optionally only those with pending requests, and closes with the chosen one.
/// </summary>
public partial class SupplierSearchViewModel : ObservableObject
{
    private readonly ISupplierService _supplierService;
    private readonly IEntityEventStore _entityEventStore;
    private readonly IUIThreadHelper _uiThreadHelper;

    private readonly SupplierFilter _filter;
    private readonly string[] _includes;

    /// <summary>
    /// Invoked with (true, supplier) on confirm and (false, null) on cancel.
    /// </summary>
    public Action<bool, Supplier?>? RequestClose;

    public ObservableCollection<Supplier> Items { get; } = [];

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(ConfirmCommand))]
    public partial Supplier? SelectedItem { get; set; }

    [ObservableProperty]
    public partial string SearchQuery { get; set; } = string.Empty;

    public bool ShowHasPendingRequestsFilter { get; }

    [ObservableProperty]
    public partial bool HasPendingRequests { get; set; }

    public SupplierSearchViewModel(SupplierFilter? filter = null, bool showHasPendingRequestsFilter = false, string[]? includes = null)
    {
        _supplierService = ServiceLocator.GetRequiredService<ISupplierService>();
        _entityEventStore = ServiceLocator.GetRequiredService<IEntityEventStore>();
        _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();

        _filter = filter ?? new SupplierFilter();
        _includes = includes ?? [];

        ShowHasPendingRequestsFilter = showHasPendingRequestsFilter;
        // The pending-requests restriction starts on only when its toggle is shown.
        HasPendingRequests = showHasPendingRequestsFilter;

        _entityEventStore.RegisterHandler<EntityChangedEvent<Supplier, Guid>>(evt =>
        {
            _ = RefreshItemsAsync();
        });

        _ = RefreshItemsAsync();
    }

    partial void OnHasPendingRequestsChanged(bool value)
    {
        _ = RefreshItemsAsync();
    }

    public async Task RefreshItemsAsync()
    {
        // A hidden toggle leaves the caller's own HasPendingRequests setting untouched.
        if (ShowHasPendingRequestsFilter)
        {
            _filter.HasPendingRequests = HasPendingRequests ? true : null;
        }

        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            var suppliers = await _supplierService.GetAllAsync(SearchQuery, _filter, _includes);
            var selectedId = SelectedItem?.Id;

            Items.Clear();
            foreach (var supplier in suppliers.OrderBy(c => c.Name))
            {
                Items.Add(supplier);
            }

            SelectedItem = Items.FirstOrDefault(c => c.Id == selectedId);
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
