/*
 * Backs a dialog for picking one trade lot from a paged, searchable list. Every command that
 * changes the page or the query ends in LoadDataAsync. That method asks the trade lot service for
 * one page, then, on the UI thread, refills Items and takes the page numbers the service returns.
 * A TradeLot change event also triggers a reload. Confirm and Cancel end the dialog through
 * RequestClose.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.Events.Events;
using Bralebex.Events.Interfaces;
using Bralebex.UI.Interfaces;

namespace Bralebex.Backoffice.UI.ViewModels
{
    public partial class TradeLotSearchVM : ObservableObject
    {
        #region Fields

        private readonly ITradeLotService _tradeLotService;
        private readonly IEntityEventStore _entityEventStore;
        private readonly IUIThreadHelper _uiThreadHelper;
        /// <summary>
        /// The toolkit generates the CurrentPage, TotalPages, PageSize, SearchQuery and
        /// SelectedItem properties from these fields, so the first load asks for page 1 with 250
        /// rows and an empty query.
        /// </summary>
        [ObservableProperty] private int currentPage = 1;
        [ObservableProperty] private int totalPages = 1;
        [ObservableProperty] private int pageSize = 250;
        [ObservableProperty] private string searchQuery = string.Empty;
        [ObservableProperty] private TradeLot? selectedItem;

        #endregion

        #region Properties

        public Window? Window { get; set; }

        #endregion

        #region Events

        /// <summary>
        /// Raised with false and null on cancel, or with true and the chosen lot on confirm.
        /// </summary>
        public event Action<bool, TradeLot?>? RequestClose;

        #endregion

        #region Collections

        public ObservableCollection<TradeLot> Items { get; } = new();

        #endregion

        #region Constructor

        public TradeLotSearchVM()
        {
            _tradeLotService = ServiceLocator.GetRequiredService<ITradeLotService>();
            _entityEventStore = ServiceLocator.GetRequiredService<IEntityEventStore>();
            _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();

            // Any TradeLot change event reloads the current page with the current query, so the
            // list follows changes made elsewhere.
            _entityEventStore.RegisterHandler<EntityChangedEvent<TradeLot, Guid>>(evt => LoadDataAsync());
            // Starts the first load without awaiting it, because a constructor cannot await.
            _ = LoadDataAsync();
        }

        #endregion

        #region Methods

        private async Task LoadDataAsync()
        {
            var paginatedResults = await _tradeLotService.GetPaginatedAsync(CurrentPage, PageSize, SearchQuery);

            // Items is cleared and refilled on the UI thread. CurrentPage and TotalPages are
            // overwritten with the service's values, so a requested page such as -1, or one past
            // the end, is replaced by the page the service reports.
            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                Items.Clear();
                CurrentPage = paginatedResults.CurrentPage;
                TotalPages = paginatedResults.TotalPages;

                foreach (var item in paginatedResults.Items)
                {
                    Items.Add(item);
                }
            });
        }

        #endregion

        #region Cancel Command

        [RelayCommand]
        public async Task Cancel()
        {
            RequestClose?.Invoke(false, default);
            await Task.CompletedTask;
        }

        #endregion

        #region Confirm Command

        [RelayCommand]
        public async Task Confirm()
        {
            // With nothing selected the command returns without raising RequestClose, and the
            // dialog stays open.
            if (SelectedItem == null)
                return;

            RequestClose?.Invoke(true, SelectedItem);
            await Task.CompletedTask;
        }

        #endregion

        #region GoFirst Command

        [RelayCommand]
        public async Task GoFirst()
        {
            CurrentPage = 1;
            await LoadDataAsync();
        }

        #endregion

        #region GoLast Command

        [RelayCommand]
        public async Task GoLast()
        {
            // The value -1 goes to the service unchanged, and the page actually shown is then
            // taken from the result in LoadDataAsync.
            CurrentPage = -1;
            await LoadDataAsync();
        }

        #endregion

        #region GoPrevious Command

        [RelayCommand]
        public async Task GoPrevious()
        {
            // The new page number is not bounded here. LoadDataAsync replaces it with the page the
            // service returns.
            CurrentPage--;
            await LoadDataAsync();
        }

        #endregion

        #region GoNext Command

        [RelayCommand]
        public async Task GoNext()
        {
            CurrentPage++;
            await LoadDataAsync();
        }

        #endregion

        #region GoPage Command

        [RelayCommand]
        public async Task GoPage(int page)
        {
            CurrentPage = page;
            await LoadDataAsync();
        }

        #endregion

        #region Refresh Command

        [RelayCommand]
        public async Task Refresh()
        {
            await LoadDataAsync();
        }

        #endregion

        #region GridDoubleClick Command

        [RelayCommand]
        public async Task GridDoubleClick()
        {
            // Double-clicking a row follows the same rule as Confirm and closes the dialog only
            // when a lot is selected.
            await Confirm();
        }

        #endregion

        #region Search Command

        [RelayCommand]
        public async Task Search()
        {
            await LoadDataAsync();
        }

        #endregion

        #region ClearSearch Command

        [RelayCommand]
        public async Task ClearSearch()
        {
            // The query is emptied before the reload, so the service receives string.Empty as the
            // search term and the current page number stays as it was.
            SearchQuery = string.Empty;
            await LoadDataAsync();
        }

        #endregion
    }
}
