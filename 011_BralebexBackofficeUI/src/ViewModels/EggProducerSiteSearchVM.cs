/*
 * Drives a WPF dialog for picking an egg producer site from a paged, searchable list, optionally
 * narrowed by a filter fixed at construction. Every paging, search and refresh command updates
 * CurrentPage or SearchQuery and then calls RefreshItemsAsync, which queries the service and
 * rebuilds Items on the UI thread. Change events for egg producer sites trigger the same reload.
 * The dialog ends by raising RequestClose: true with an id when a row is confirmed or a new site
 * is added, false with null on cancel.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Backoffice.UI.Views;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.Events.Events;
using Bralebex.Events.Interfaces;
using Bralebex.UI.Interfaces;
using System.Collections.ObjectModel;
using System.Windows;

namespace Bralebex.Backoffice.UI.ViewModels
{
    public partial class EggProducerSiteSearchVM : ObservableObject
    {
        private readonly IEggProducerSiteService _eggProducerSiteService;
        private readonly IEntityEventStore _entityEventStore;
        private readonly IUIThreadHelper _uiThreadHelper;
        private readonly EggProducerSiteFilter _filter;

        /// <summary>
        /// Receives (true, site id) after confirming or adding, and (false, null) after cancelling
        /// or a failed first load.
        /// </summary>
        public event Action<bool, Guid?>? RequestClose;

        public Window? Window { get; set; }

        [ObservableProperty]
        private int _currentPage = 1;

        [ObservableProperty]
        private int _totalPages = 1;

        [ObservableProperty]
        private int _pageSize = 250;

        [ObservableProperty]
        private string _searchQuery = string.Empty;

        [ObservableProperty]
        [NotifyCanExecuteChangedFor(nameof(ConfirmCommand))]
        private EggProducerSite? _selectedItem;

        public ObservableCollection<EggProducerSite> Items { get; } = new();

        public EggProducerSiteSearchVM(EggProducerSiteFilter? filter = null)
        {
            _eggProducerSiteService = ServiceLocator.GetRequiredService<IEggProducerSiteService>();
            _entityEventStore = ServiceLocator.GetRequiredService<IEntityEventStore>();
            _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();
            // A missing filter becomes an empty one, so later reads such as EggProducerTypeCode in
            // Add never dereference null.
            _filter = filter ?? new EggProducerSiteFilter();

            // Any change event for an egg producer site reloads the current page with the current
            // search, keeping the list in step with edits made elsewhere.
            _entityEventStore.RegisterHandler<EntityChangedEvent<EggProducerSite, Guid>>(_ => RefreshItemsAsync());

            InititalizeAsync();
        }

        private async Task InititalizeAsync()
        {
            try
            {
                await RefreshItemsAsync();
            }
            catch (Exception ex)
            {
                await _uiThreadHelper.RunOnUIThreadAsync(() =>
                    MessageBox.Show($"Erro ao carregar os dados: {ex.Message}", "Erro", MessageBoxButton.OK, MessageBoxImage.Error));
                // A failed first load shows the error and then closes the dialog as cancelled.
                Cancel();
            }
        }

        private async Task RefreshItemsAsync()
        {
            var paginatedResults = await _eggProducerSiteService.GetPaginatedAsync(
                pageNumber: CurrentPage,
                pageSize: PageSize,
                search: SearchQuery,
                filter: _filter,
                includes: new[]
                {
                    nameof(EggProducerSite.EggProductionSystem),
                });

            // Items is bound to the view, so clearing and refilling happen on the UI thread.
            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                Items.Clear();
                // The page the service reports replaces the requested one; for example, GoLast
                // asks for page -1 and CurrentPage then shows whatever number comes back.
                CurrentPage = paginatedResults.CurrentPage;
                TotalPages = paginatedResults.TotalPages;
                foreach (var item in paginatedResults.Items)
                    Items.Add(item);
            });
        }

        [RelayCommand]
        private void Add()
        {
            var detailWindow = new EggProducerSiteDetailWindow(null, _filter.EggProducerTypeCode, true);
            var result = detailWindow.ShowDialog();
            // A cancelled detail dialog, or one with no Result, leaves this dialog open.
            if (result == false || !detailWindow.Result.HasValue) return;
            
            RequestClose?.Invoke(true, detailWindow.Result.Value);
        }

        [RelayCommand]
        public void Cancel() => RequestClose?.Invoke(false, null);

        [RelayCommand(CanExecute = nameof(CanConfirm))]
        public void Confirm()
        {
            // GridDoubleClick calls Confirm directly and skips CanConfirm, so this check stops a
            // double click with nothing selected from closing the dialog.
            if (SelectedItem == null) return;
            RequestClose?.Invoke(true, SelectedItem.Id);
        }

        private bool CanConfirm() => SelectedItem != null;

        [RelayCommand]
        public async Task GoFirst()
        {
            CurrentPage = 1;
            await RefreshItemsAsync();
        }

        [RelayCommand]
        public async Task GoLast()
        {
            CurrentPage = -1;
            await RefreshItemsAsync();
        }

        [RelayCommand]
        public async Task GoPrevious()
        {
            CurrentPage--;
            await RefreshItemsAsync();
        }

        [RelayCommand]
        public async Task GoNext()
        {
            CurrentPage++;
            await RefreshItemsAsync();
        }

        [RelayCommand]
        public async Task GoPage(int page)
        {
            CurrentPage = page;
            await RefreshItemsAsync();
        }

        [RelayCommand]
        public async Task Refresh() => await RefreshItemsAsync();

        [RelayCommand]
        public void GridDoubleClick() => Confirm();

        /// <summary>
        /// Search keeps CurrentPage, so a new query is requested at the page already shown.
        /// </summary>
        [RelayCommand]
        public async Task Search() => await RefreshItemsAsync();

        [RelayCommand]
        public async Task ClearSearch()
        {
            SearchQuery = string.Empty;
            await RefreshItemsAsync();
        }
    }
}
