/*
 * Backs a paged user-picker dialog: LoadDataAsync fetches one page of users from the user service
 * for the current page, page size and query, then refills Items. Paging and search commands first
 * change CurrentPage or SearchQuery, then reload; the page numbers the service returns overwrite
 * the requested ones. Confirm and Cancel only raise RequestClose, and any user-change event from
 * the event store triggers a reload.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bralebex.Backoffice.Factories;
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.Events.Events;
using Bralebex.Events.Interfaces;
using System.Collections.ObjectModel;
using System.Windows;

namespace Bralebex.Backoffice.UI.ViewModels
{
    public partial class UserSearchVM : ObservableObject
    {
        public Window? Window { get; set; } // não recomendado, mas pode ser útil em alguns casos para manipular a janela diretamente

        /// <summary>
        /// Raised with true and the selected user on confirm, or false and null on cancel.
        /// </summary>
        public event Action<bool, User>? RequestClose;

        // Propriedades bindáveis
        [ObservableProperty] private int currentPage = 1;
        [ObservableProperty] private int totalPages = 1;
        [ObservableProperty] private int pageSize = 250;
        [ObservableProperty] private string searchQuery = string.Empty;
        [ObservableProperty] private User? selectedItem;
        private readonly IUserService _userService;
        private readonly IEntityEventStore _entityEventStore;

        public ObservableCollection<User> Items { get; } = new();

        public UserSearchVM(
            IUserService userService,
            IWindowFactory windowFactory,
            IEntityEventStore entityEventStore)
        {
            _userService = userService;
            _entityEventStore = entityEventStore;

            // The reload is started without awaiting, so the handler returns before the list is
            // refreshed.
            _entityEventStore.RegisterHandler<EntityChangedEvent<User, Guid>>(evt =>
            {
                // evento de alteração de utilizadores, recarrega lista
                _ = LoadDataAsync();
            });

            _ = LoadDataAsync(); // evita await direto no construtor
        }

        // Carrega dados
        private async Task LoadDataAsync()
        {
            string[] search = [];
            var result = await _userService.GetPaginatedAsync(CurrentPage, PageSize, SearchQuery, search);
            // Clearing happens after the await, so the old rows stay visible until the service
            // answers.
            Items.Clear();
            // CurrentPage and TotalPages are taken from the result, so a requested value such as
            // -1 or 0 is replaced by whatever page the service reports.
            CurrentPage = result.CurrentPage;
            TotalPages = result.TotalPages;
            foreach (var item in result.Items)
                Items.Add(item);
        }

        // Cancelar e confirmar
        [RelayCommand]
        public async Task Cancel()
        {
            RequestClose?.Invoke(false, null);
            await Task.CompletedTask;
        }

        [RelayCommand]
        public async Task Confirm()
        {
            // With no row selected, Confirm and a grid double-click leave the dialog open.
            if (SelectedItem == null)
                return;
            RequestClose?.Invoke(true, SelectedItem);
            await Task.CompletedTask;
        }

        // Paginação
        [RelayCommand]
        public async Task GoFirst()
        {
            CurrentPage = 1;
            await LoadDataAsync();
        }

        [RelayCommand]
        public async Task GoLast()
        {
            // -1 is passed to the service as the request for the last page; this method does not
            // compute it.
            CurrentPage = -1;
            await LoadDataAsync();
        }

        [RelayCommand]
        public async Task GoPrevious()
        {
            // No bounds check: from page 1 this requests page 0, and the service's reply decides
            // the page shown.
            CurrentPage--;
            await LoadDataAsync();
        }

        [RelayCommand]
        public async Task GoNext()
        {
            CurrentPage++;
            await LoadDataAsync();
        }

        [RelayCommand]
        public async Task GoPage(int page)
        {
            CurrentPage = page;
            await LoadDataAsync();
        }

        // Refresh
        [RelayCommand]
        public async Task Refresh()
        {
            await LoadDataAsync();
        }

        // Double click
        [RelayCommand]
        public async Task GridDoubleClick()
        {
            await Confirm();
        }

        // Pesquisa
        [RelayCommand]
        public async Task Search()
        {
            await LoadDataAsync();
        }

        [RelayCommand]
        public async Task ClearSearch()
        {
            // Only the query is reset; CurrentPage keeps its value for the reload.
            SearchQuery = string.Empty;
            await LoadDataAsync();
        }


    }


}
