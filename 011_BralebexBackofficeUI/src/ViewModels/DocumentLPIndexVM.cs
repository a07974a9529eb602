/*
 * Shows LP documents in a paginated data grid and keeps the list current. The constructor defines
 * the grid columns, registers change handlers with the entity event store, and starts the first
 * load. LoadDataAsync looks up the document type whose Code is "LP" and then calls
 * RefreshDataAsync, which asks the document service for the current page. RefreshDataAsync uses
 * the current page size, search text and a type filter, then replaces Items on the UI thread. Add,
 * Edit, grid double-click and Delete all open the detail window as a modal dialog; closing it does
 * not reload the list, so updates arrive through the change events.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bralebex.Backoffice.UI.Views;
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Events.Events;
using Bralebex.Events.Interfaces;
using Bralebex.UI.Interfaces;
using Bralebex.UI.Wpf.Models;

namespace Bralebex.Backoffice.UI.ViewModels;

public partial class DocumentLPIndexVM : BaseEntityPaginatedIndexVM<Document>
{
    private readonly IDocumentService _documentService;
    private readonly IDocumentTypeService _documentTypeService;
    private readonly IEntityEventStore _entityEventStore;
    private readonly IUIThreadHelper _uiThreadHelper;
    
    public ObservableCollection<Document> Items { get; }
    public ObservableCollection<DataGridColumnModel> ColumnDefinitions { get; }
    
    /// <summary>
    /// Assigned in LoadDataAsync; the filter in RefreshDataAsync uses DocumentType.LPId rather than
    /// this field.
    /// </summary>
    private DocumentType _documentType;
    
    [ObservableProperty] private string searchQuery = string.Empty;
    [ObservableProperty] private Document? selectedItem;
    
    public DocumentLPIndexVM(
        IDocumentService documentService,
        IDocumentTypeService documentTypeService,
        IEntityEventStore entityEventStore,
        IUIThreadHelper uiThreadHelper)
    {
        Items = [];
        _documentService = documentService;
        _documentTypeService = documentTypeService;
        _entityEventStore = entityEventStore;
        _uiThreadHelper = uiThreadHelper;
        
        // Binding values are property paths on Document. The dotted ones read related entities
        // that RefreshDataAsync asks the service to include.
        ColumnDefinitions = 
        [
            new TextDataGridColumnModel
            {
                Header = "Documento",
                Width = "110",
                Binding = "Barcode"
            },
            new TextDataGridColumnModel
            {
                Header = "Data",
                Width = "90",
                Binding = "Date",
                StringFormat = "dd/MM/yyyy"
            },
            new TextDataGridColumnModel
            {
                Header = "Classificadora",
                Width = "110",
                Binding = "EggGrader.Name"
            },
            new TextDataGridColumnModel
            {
                Header = "Local Componentes",
                Width = "*",
                Binding = "OriginLocation.Name"
            },
            new TextDataGridColumnModel
            {
                Header = "Local Produto Acabado",
                Width = "*",
                Binding = "DestinationLocation.Name"
            },
            new TextDataGridColumnModel
            {
                Header = "Planeada",
                Width = "80",
                Binding = "QuantityPlanned",
                StringFormat = "N0"
            },
            new TextDataGridColumnModel
            {
                Header = "Produzida",
                Width = "80",
                Binding = "QuantityProduced",
                StringFormat = "N0"
            },
            new BadgeDataGridColumnModel
            {
                Header = "Estado",
                Width = "140",
                Binding = "DocumentStatus.Description",
                Background = "DocumentStatus.Color",
                Foreground = "White"
            },
        ];
        
        // Register event handlers
        _entityEventStore.RegisterHandler<EntityChangedEvent<Document, Guid>>(evt =>
        {
            // Any Document change reloads the current page without repeating the type lookup. The
            // task is discarded, so the handler returns at once.
            _ = RefreshDataAsync();
        });
        
        // A ProductionRun change triggers the same reload of the current page.
        _entityEventStore.RegisterHandler<EntityChangedEvent<ProductionRun, Guid>>(evt =>
        {
            _ = RefreshDataAsync();
        });
        
        // Initial data load
        _ = LoadDataAsync();
    }
    
    private async Task LoadDataAsync()
    {
        var types = await _documentTypeService.GetAllAsync();
        // First throws if no type has Code "LP", so the refresh below never runs in that case.
        _documentType = types.First(t => t.Code == "LP");
        
        await RefreshDataAsync();
    }

    private async Task RefreshDataAsync()
    {
        // PageSize and SearchQuery are read before any await, so the query uses the values as they
        // stood when the refresh began.
        var pageSize = PageSize;
        var searchQuery = SearchQuery;

        var filter = new DocumentFilter
        {
            DocumentTypeId = Bralebex.Core.Entities.DocumentType.LPId
        };

        // These related entities are loaded with each document; the grid's dotted bindings and
        // badge colours read from them.
        var includes = new[]
        {
            nameof(Document.BOM),
            nameof(Document.DestinationLocation),
            nameof(Document.DocumentStatus),
            nameof(Document.EggGrader),
            nameof(Document.OriginLocation),
            nameof(Document.Product),
            nameof(Document.ProductPackaging)
        };
        
        var paginatedResults = await _documentService.GetPaginatedAsync
        (
            CurrentPage,
            pageSize,
            searchQuery,
            filter,
            null,
            includes
        );
        
        // Items is bound to the grid, so it is cleared and refilled on the UI thread. CurrentPage
        // and TotalPages come from the result, so the pager shows what the service returned.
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

    [RelayCommand]
    public async Task Add()
    {
        // ShowDialog blocks until the detail window closes. Any list update comes from the
        // change-event handlers, not from this command.
        var window = new DocumentLPDetailWindow
        {
            Owner = Window,   
        };
        window.ShowDialog();
        await Task.CompletedTask; 
    }
    
    [RelayCommand]
    public async Task Edit()
    {
        // Does nothing when no row is selected; the selected document's Id is passed to the
        // window.
        if (SelectedItem is null) return; 
        var window = new DocumentLPDetailWindow(SelectedItem.Id)
        {
            Owner = Window,   
        };
        window.ShowDialog();
        await Task.CompletedTask;
    }

    [RelayCommand]
    public override async Task Refresh()
    {
        // Refresh repeats the document type lookup before reloading the page.
        await LoadDataAsync();
    }
    
    [RelayCommand]
    public async Task GridDoubleClick()
    {
        // Double-click goes through Edit, so it is ignored when no row is selected.
        await Edit();
        await Task.CompletedTask; 
    }
    
    [RelayCommand]
    public async Task Search()
    {
        await LoadDataAsync();
    }
    
    [RelayCommand]
    public async Task ClearSearch()
    {
        // The search text is cleared before the reload, so the query runs with an empty search
        // string.
        SearchQuery = string.Empty;
        await LoadDataAsync();
    }
    
    /// <summary>
    /// Documents are not deleted from the list; they are cancelled in their own window, which this
    /// opens.
    /// </summary>
    [RelayCommand]
    public async Task Delete()
    {
        // Opens the selected document's edit window; nothing happens if no row is selected.
        await Edit();
    }
}
