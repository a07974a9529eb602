/*
 * Lists documents of one type for a chosen destination warehouse and date, and reprints the
 * selected one. The constructor resolves its services from the service locator, stores the fixed
 * print settings and starts a first load. After that, changing SelectedWarehouse or SelectedDate
 * reloads the list through the generated change hooks, while Print hands the selection to the
 * printing service with IsBusy raised around the call.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bralebex.Client.Services;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.UI.Interfaces;

namespace Bralebex.Client.ViewModels
{
    public partial class ReprintDocumentViewModel : ObservableObject
    {
        public event Action<bool> RequestClose;

        private readonly IDocumentService _documentService;
        private readonly DocumentPrintingService _documentPrintingService;
        private readonly IUIThreadHelper _uiThreadHelper;
        private readonly DocumentType _documentType;
        private readonly string _printer;
        private readonly string _reportFile;

        [ObservableProperty] private DateTime selectedDate = DateTime.Today;
        /// <summary>
        /// This collection instance is kept for the view model's life; RefreshDocuments clears and
        /// refills it rather than replacing it.
        /// </summary>
        [ObservableProperty] private ObservableCollection<Document> documents = [];

        /// <summary>
        /// Changing the selection re-evaluates CanPrint, so PrintCommand is enabled only while a
        /// document is chosen.
        /// </summary>
        [ObservableProperty]
        [NotifyCanExecuteChangedFor(nameof(PrintCommand))]
        private Document selectedDocument;

        [ObservableProperty] private bool printQrCode;

        [ObservableProperty] private List<Location> warehouses;
        [ObservableProperty] private Location selectedWarehouse;
        [ObservableProperty] private bool isBusy;

        public ReprintDocumentViewModel(DocumentType documentType, string printer, string reportFile,
            List<Location> warehouses, Location defaultWarehouse)
        {
            _documentService = ServiceLocator.GetRequiredService<IDocumentService>();
            _documentPrintingService = ServiceLocator.GetRequiredService<DocumentPrintingService>();
            _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();
            _documentType = documentType;
            _printer = printer;
            _reportFile = reportFile;
            // The services and print settings are assigned first because setting SelectedWarehouse
            // can run OnSelectedWarehouseChanged, which calls RefreshDocuments and reads them.
            Warehouses = warehouses;
            SelectedWarehouse = defaultWarehouse;
            // Not awaited: the constructor returns before the first load finishes, and the list
            // stays empty until then.
            _ = InitializeAsync();
        }

        private async Task InitializeAsync()
        {
            await Task.WhenAll(RefreshDocuments());
        }

        public async Task RefreshDocuments()
        {
            // SelectedWarehouse and the document type must both carry an Id, since Value is read
            // from each to build the filter.
            var filter = new DocumentFilter
            {
                DocumentTypeId = _documentType.Id.Value,
                DestinationLocationId = SelectedWarehouse.Id.Value,
                Date = SelectedDate
            };
            List<Document> documents = await _documentService.GetAllAsync(null, filter);
            // Only the clear-and-refill of the bound collection goes through the UI thread helper;
            // the fetch above finishes first.
            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                Documents.Clear();
                foreach (var doc in documents)
                {
                    Documents.Add(doc);
                }
            });
        }

        [RelayCommand]
        private void Close()
        {
            RequestClose?.Invoke(false);
        }

        [RelayCommand(CanExecute = nameof(CanPrint))]
        private async Task Print()
        {
            // The command is already disabled without a selection; this guard also covers a direct
            // call.
            if (SelectedDocument == null)
            {
                return;
            }
            IsBusy = true;
            try
            {
                await _documentPrintingService.PrintDocument(SelectedDocument.Id.Value, _printer, _reportFile, 1,
                    PrintQrCode);
            }
            finally
            {
                // Reset in finally so a failed print does not leave IsBusy set.
                IsBusy = false;
            }
        }

        private bool CanPrint()
        {
            return SelectedDocument != null;
        }

        async partial void OnSelectedWarehouseChanged(Location oldValue, Location newValue)
        {
            await RefreshDocuments();
        }

        async partial void OnSelectedDateChanged(DateTime oldValue, DateTime newValue)
        {
            await RefreshDocuments();
        }
    }
}
