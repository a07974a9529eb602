/*
 * Shows a dashboard of operational counts, document lists and alerts taken from one service
 * snapshot, and opens detail windows through generated commands. The constructor resolves its
 * services and subscribes to document change events, except in the designer. When the control
 * loads it attaches to its owner window and runs the first refresh once that window is loaded.
 * Every refresh fetches a snapshot and copies it on the UI thread into observable properties that
 * the bindings under LayoutRoot read. When the owner window closes, the event subscription is
 * disposed.
 */
using CommunityToolkit.Mvvm.Input;
using Bralebex.Backoffice.Interfaces;
using Bralebex.Backoffice.UI.Views;
using Bralebex.Backoffice.ValueObjects;
using Bralebex.Core.Entities;
using Bralebex.Core.Models;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.Events.Events;
using Bralebex.Events.Interfaces;
using Bralebex.UI.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reactive.Disposables;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using CommunityToolkit.Mvvm.ComponentModel;

namespace Bralebex.Backoffice.UI.Partials
{
    [ObservableObject]
    public partial class Dashboard : UserControl
    {
        /// <summary>
        /// The window whose Loaded and Closed handlers are attached, kept so those handlers can be
        /// detached when the control moves to another window or the window closes.
        /// </summary>
        private Window? _ownerWindow;
        /// <summary>
        /// Holds the first initialization so that repeated Loaded events reuse it instead of
        /// starting another refresh.
        /// </summary>
        private Task? _initializeTask;
        private bool _disposeStarted;
        /// <summary>
        /// These services are nullable because designer mode leaves them unset; RefreshData uses
        /// them with ! and expects the runtime path to have filled them.
        /// </summary>
        private readonly IDashboardService? _dashboardService;
        private readonly IEntityEventStore? _entityEventStore;
        private readonly IUIThreadHelper? _uiThreadHelper;

        /// <summary>
        /// Only InitializeAsync sets this flag, so refreshes triggered by events do not show the
        /// busy state.
        /// </summary>
        [ObservableProperty] private bool isBusy;
        [ObservableProperty] private int shipmentsTodayCount;
        [ObservableProperty] private int pendingOrderCount;
        [ObservableProperty] private int lowStockProductsCount;
        [ObservableProperty] private int pendingCollectionHandlingUnitCount;
        [ObservableProperty] private int expiredProductsCount;
        [ObservableProperty] private int productionLotCount;
        [ObservableProperty] private int productionUnitsToProduceCount;
        [ObservableProperty] private int productionRequirementsCount;
        /// <summary>
        /// Each snapshot replaces these lists with new instances, and the new reference is what
        /// raises the change notification for bindings.
        /// </summary>
        [ObservableProperty] private List<DocumentModel> latestDocuments = [];
        [ObservableProperty] private List<DocumentModel> inProgressBatches = [];

        [ObservableProperty] public partial int ReceiptsToValidateCount { get; set; }
        [ObservableProperty] public partial int ReceiptDivergenceCount { get; set; }
        [ObservableProperty] public partial int UrgentHandlingUnitCount { get; set; }
        [ObservableProperty] public partial int StockRuptureProductCount { get; set; }
        [ObservableProperty] public partial int CriticalValidityCount { get; set; }
        [ObservableProperty] public partial int WarningValidityCount { get; set; }

        [ObservableProperty]
        private List<DashboardAlert> alerts = [];

        /// <summary>
        /// Holds the event store registration until the owner window closes.
        /// </summary>
        private readonly CompositeDisposable _disposables = [];

        public Dashboard()
        {
            InitializeComponent();

            // The designer only needs the visual tree, so the method returns before any service
            // lookup.
            if (DesignerProperties.GetIsInDesignMode(this))
            {
                return;
            }

            _dashboardService = ServiceLocator.GetRequiredService<IDashboardService>();
            _entityEventStore = ServiceLocator.GetRequiredService<IEntityEventStore>();
            _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();
            // The DataContext is set on LayoutRoot, not on the control, so bindings inside resolve
            // to this class while the control keeps whatever DataContext it inherits.
            LayoutRoot.DataContext = this;

            // Any Document change causes a full refresh whose task is discarded. The handler may
            // run off the UI thread, which is why RefreshData marshals its property writes.
            _disposables.Add(
                _entityEventStore.RegisterHandler<EntityChangedEvent<Document, Guid>>(evt =>
                {
                    _ = RefreshData();
                }));

            Loaded += Dashboard_Loaded;
        }

        private void Dashboard_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire more than once, for example after re-parenting; GetWindow returns
            // null while the control is not hosted in a window.
            var ownerWindow = Window.GetWindow(this);
            if (ownerWindow == null)
            {
                return;
            }

            // If the window is the same one, its handlers are already attached and attaching them
            // again would make them run twice.
            if (ReferenceEquals(_ownerWindow, ownerWindow))
            {
                return;
            }

            // The control moved to a different window, so it stops listening to the old one.
            if (_ownerWindow != null)
            {
                _ownerWindow.Loaded -= OwnerWindow_Loaded;
                _ownerWindow.Closed -= OwnerWindow_Closed;
            }

            _ownerWindow = ownerWindow;
            ownerWindow.Closed += OwnerWindow_Closed;

            // A window that is already loaded will not raise Loaded again, so initialization must
            // start here.
            if (ownerWindow.IsLoaded)
            {
                _ = InitializeViewModelOnceAsync();
                return;
            }

            ownerWindow.Loaded += OwnerWindow_Loaded;
        }

        private async void OwnerWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // The handler is detached so that it runs only once.
            if (_ownerWindow != null)
            {
                _ownerWindow.Loaded -= OwnerWindow_Loaded;
            }

            await InitializeViewModelOnceAsync();
        }

        private async void OwnerWindow_Closed(object? sender, EventArgs e)
        {
            // The field is cleared so that a later Loaded call attaches to whichever window then
            // hosts the control.
            if (_ownerWindow != null)
            {
                _ownerWindow.Loaded -= OwnerWindow_Loaded;
                _ownerWindow.Closed -= OwnerWindow_Closed;
                _ownerWindow = null;
            }

            await DisposeOnceAsync();
        }

        private Task InitializeViewModelOnceAsync()
        {
            // For example, if a second Loaded arrives while the first refresh is still awaiting,
            // the same task is returned and only one snapshot is fetched.
            if (_initializeTask != null)
            {
                return _initializeTask;
            }

            _initializeTask = InitializeAsync();
            return _initializeTask;
        }

        private async Task InitializeAsync()
        {
            IsBusy = true;

            // The finally block resets IsBusy even when the refresh throws, and the exception
            // still reaches the awaiting handler.
            try
            {
                await RefreshData();
            }
            finally
            {
                IsBusy = false;
            }
        }

        private async Task DisposeOnceAsync()
        {
            if (_disposeStarted)
            {
                return;
            }

            // The flag is set before disposing, so a second Closed call returns at once.
            _disposeStarted = true;

            _disposables.Dispose();
        }

        private async Task RefreshData()
        {
            // The continuation after this await may not be on the UI thread, so the snapshot is
            // applied through the UI thread helper.
            var snapshot = (await _dashboardService!.GetSnapshotAsync());

            await _uiThreadHelper!.RunOnUIThreadAsync(() =>
            {
                ApplySnapshot(snapshot);
            });
        }

        private void ApplySnapshot(DashboardSnapshot snapshot)
        {
            ShipmentsTodayCount = snapshot.ShipmentsTodayCount;
            PendingOrderCount = snapshot.PendingOrderCount;
            LowStockProductsCount = snapshot.LowStockProductCount;
            StockRuptureProductCount = snapshot.StockRuptureProductCount;
            ExpiredProductsCount = snapshot.ExpiredLotCount;
            CriticalValidityCount = snapshot.CriticalValidityCount;
            WarningValidityCount = snapshot.WarningValidityCount;
            ReceiptsToValidateCount = snapshot.ReceiptsToValidateCount;
            ReceiptDivergenceCount = snapshot.ReceiptDivergenceCount;
            PendingCollectionHandlingUnitCount = snapshot.PendingCollectionHandlingUnitCount;
            UrgentHandlingUnitCount = snapshot.UrgentHandlingUnitCount;
            ProductionLotCount = snapshot.ActiveProductionLotCount;
            ProductionRequirementsCount = snapshot.RequiredProductCount;
            ProductionUnitsToProduceCount = snapshot.UnitsToProduce;

            // Each snapshot entry is wrapped in a DocumentModel for display, building a new list.
            LatestDocuments = snapshot.LatestDocuments.Select(x => new DocumentModel(x)).ToList();
            InProgressBatches = snapshot.InProgressBatches.Select(x => new DocumentModel(x)).ToList();

            // Alerts are copied into a new list so that the property receives a fresh reference.
            Alerts = snapshot.Alerts.ToList();
        }

        [RelayCommand]
        private void OpenShipmentsToday()
        {
            // Opens the EX document index for today's date as a new non-modal window on each
            // invocation.
            new DocumentEXIndexWindow(DateTime.Today).Show();
        }

        [RelayCommand]
        private void OpenPendingOrders()
        {
            new OrderFulfillmentInquiryWindow().Show();
        }

        [RelayCommand]
        private void OpenReceiptsToValidade()
        {
            // Opens the RM document index filtered by the DocumentStatus.OpenId status.
            new DocumentRMIndexWindow(DocumentStatus.OpenId).Show();
        }

        [RelayCommand]
        private void OpenProductionRequirements()
        {
            new ProductionRequirementsConsultWindow().Show();
        }

        [RelayCommand]
        public void OpenPendingCollections()
        {
            new PendingCollectionsTransportWindow().Show();
        }

        [RelayCommand]
        private void OpenLowStockProducts()
        {
            new LowStockProductIndexWindow().Show();
        }

        [RelayCommand]
        private void OpenValidityRiskIndex()
        {
            new ValidityRiskIndexWindow().Show();
        }

        [RelayCommand]
        private void OpenProductionLots()
        {
            new DocumentLPIndexWindow().Show();
        }
    }
}
