/*
 * Shows a paginated, searchable grid of documents of the "EX" type, optionally filtered by
 * shipment date, and opens a detail window to add or edit them. The constructor resolves services,
 * defines the grid columns, subscribes to document change events and starts the first load without
 * awaiting it. LoadDataAsync looks up the "EX" document type and then calls RefreshDataAsync,
 * which queries one page and replaces Items on the UI thread. Search, refresh, clear-search and
 * shipment-date changes all go back through LoadDataAsync.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bralebex.Backoffice.UI.Views;
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.ValueObjects;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.Events.Events;
using Bralebex.Events.Interfaces;
using Bralebex.UI.Interfaces;
using Bralebex.UI.Wpf.Models;
using System.Collections.ObjectModel;
using System.Windows;

namespace Bralebex.Backoffice.UI.ViewModels
{
    public partial class DocumentEXIndexVM : BaseEntityPaginatedIndexVM<Document>
    {
        #region CONSTS
        #endregion CONSTS

        #region FIELDS
        private readonly IDocumentService _documentService;
        private readonly IDocumentTypeService _documentTypeService;
        private readonly IEntityEventStore _entityEventStore;

        private readonly IUIThreadHelper _uiThreadHelper;

        private DocumentType _documentType;
        #endregion FIELDS

        #region PROPERTIES
        public ObservableCollection<Document> Items { get; } = [];

        public ObservableCollection<DataGridColumnModel> ColumnDefinitions { get; }

        [ObservableProperty]
        public partial string SearchQuery { get; set; } = string.Empty;

        [ObservableProperty]
        public partial Document SelectedItem { get; set; }

        [ObservableProperty]
        public partial DateTime? FilterShipmentDate { get; set; }
        #endregion PROPERTIES

        #region CTOR
        public DocumentEXIndexVM(DateTime? shipmentDate = null)
        {
            _documentService = ServiceLocator.GetRequiredService<IDocumentService>();
            _documentTypeService = ServiceLocator.GetRequiredService<IDocumentTypeService>();
            _entityEventStore = ServiceLocator.GetRequiredService<IEntityEventStore>();
            _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();

            // Each Binding is a property path on Document, so the badge column reads its text and
            // background colour from the related DocumentStatus, which RefreshDataAsync asks the
            // service to include.
            ColumnDefinitions =
            [
                new TextDataGridColumnModel
                {
                    Header = "Documento",
                    Width = "110",
                    Binding = nameof(Document.Barcode)
                },
                new TextDataGridColumnModel
                {
                    Header = "Data",
                    Width = "100",
                    Binding = nameof(Document.Date),
                    StringFormat = "dd/MM/yyyy"
                },
                new TextDataGridColumnModel
                {
                    Header = "Cliente",
                    Width = "*",
                    Binding = "CustomerName"
                },
                new TextDataGridColumnModel
                {
                    Header = "Transportadora",
                    Width = "*",
                    Binding = "CarrierName"
                },
                new TextDataGridColumnModel
                {
                    Header = "Dt. Expedição",
                    Width = "100",
                    Binding = nameof(Document.ShipmentDate),
                    StringFormat = "dd/MM/yyyy"
                },
                new BadgeDataGridColumnModel
                {
                    Header = "Estado",
                    Width = "110",
                    Binding = $"{nameof(Document.DocumentStatus)}.{nameof(DocumentStatus.Description)}",
                    Background = $"{nameof(Document.DocumentStatus)}.{nameof(DocumentStatus.Color)}",
                    Foreground = "White"
                }
            ];

            // Any document change event reloads the current page with the current filters; the
            // event itself is not inspected, so changes made in the detail windows show up in the
            // list.
            _entityEventStore.RegisterHandler<EntityChangedEvent<Document, Guid>>(evt =>
            {
                _ = RefreshDataAsync();
            });

            // The generated setter only raises OnFilterShipmentDateChanged when the value differs,
            // so a non-null shipmentDate already starts one load here, while null leaves the
            // property unchanged.
            FilterShipmentDate = shipmentDate;

            // The returned task is discarded, so the constructor finishes before any data arrives
            // and Items starts empty.
            _ = LoadDataAsync();
        }
        #endregion CTOR

        #region METHODS
        private async Task LoadDataAsync()
        {
            List<DocumentType> documentTypes = await _documentTypeService.GetAllAsync();

            // First throws InvalidOperationException if no type has the code "EX", and the refresh
            // below then does not run.
            _documentType = documentTypes.First(t => t.Code == "EX");

            await RefreshDataAsync();
        }

        private async Task RefreshDataAsync()
        {
            // Only the date part is passed, so a shipment date of 14:30 on a given day filters on
            // that whole day; a null date leaves the filter unset.
            DocumentFilter filter = new()
            {
                DocumentTypeId = DocumentType.EXId,
                ShipmentDate = FilterShipmentDate?.Date
            };

            // CurrentPage and PageSize come from the base class, and the include names are the
            // navigation properties to load with each document.
            PaginatedResult<Document> result = await _documentService.GetPaginatedAsync(
                pageNumber: CurrentPage,
                pageSize: PageSize,
                search: SearchQuery,
                filter: filter,
                orderCriteria: null,
                includes: [ nameof(Document.Customer), nameof(Document.DestinationLocation), nameof(Document.OriginLocation), nameof(Document.DocumentStatus) ]
            );

            // Items is bound to the grid, so it is cleared and refilled on the UI thread instead
            // of on the thread that finished the query.
            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                Items.Clear();

                // The page counters are taken from the result rather than from the request, so the
                // view shows the page the service actually returned.
                CurrentPage = result.CurrentPage;
                TotalPages = result.TotalPages;

                foreach (Document entity in result.Items)
                {
                    Items.Add(entity);
                }
            });
        }
        #endregion METHODS

        #region EVENTS
        /// <summary>
        /// Goes through LoadDataAsync, so the document type is looked up again before the page is
        /// fetched.
        /// </summary>
        partial void OnFilterShipmentDateChanged(DateTime? oldValue, DateTime? newValue)
        {
            _ = LoadDataAsync();
        }

        #region COMMANDS
        [RelayCommand]
        public async Task Add()
        {
            // Without a documentId the detail window opens for a new document. ShowDialog blocks
            // until it closes, and any reload comes from the change event handler.
            Window window = new DocumentEXDetailWindow()
            {
                Owner = Window
            };

            window.ShowDialog();
            await Task.CompletedTask;
        }

        [RelayCommand]
        public async Task Edit()
        {
            // With no row selected, nothing opens.
            if (SelectedItem == null)
                return;

            Window window = new DocumentEXDetailWindow(documentId: SelectedItem.Id)
            {
                Owner = Window
            };

            window.ShowDialog();
            await Task.CompletedTask;
        }

        [RelayCommand]
        public override async Task Refresh()
        {
            // Reloads both the document type and the current page, keeping the search text and
            // shipment date filter.
            await LoadDataAsync();
        }

        [RelayCommand]
        public async Task GridDoubleClick()
        {
            await Edit();
        }

        #region SEARCH
        [RelayCommand]
        public async Task Search()
        {
            await LoadDataAsync();
        }

        [RelayCommand]
        public async Task ClearSearch()
        {
            SearchQuery = string.Empty;
            // The query is cleared before the reload so the next page request has no search text.
            await LoadDataAsync();
        }
        #endregion SEARCH

        /// <summary>
        /// Documents are not deleted from the list; they are cancelled in their own window, which
        /// this opens.
        /// </summary>
        [RelayCommand]
        public async Task Delete()
        {
            await Edit();
        }
        #endregion COMMANDS
        #endregion EVENTS
    }
}
