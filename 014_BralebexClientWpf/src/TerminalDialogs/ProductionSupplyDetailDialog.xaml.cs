/*
 * Lets a terminal user edit one production-run supply entry: its infeed type, egg origin, lay date
 * and grader zones, all bound to the dialog itself as DataContext. The constructor resolves its
 * services, wraps the grader entity in an EggGraderModel and starts InitializeAsync without
 * waiting for it. InitializeAsync fills the infeed types from what the grader offers, builds the
 * zone list, and then listens for changes to the model. Changing the infeed type clears the
 * origin, resets the lay date and recomputes zone visibility. The commands fill in origin and lay
 * date through search and stock map dialogs, and Save validates, rewrites ZoneIds and closes with
 * Result set.
 */
using Bralebex.Client.Wpf.ViewModels;
using Bralebex.Core.Enums;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Models;
using Bralebex.Core.ValueObjects;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.UI.Enums;
using Bralebex.UI.Interfaces;
using Bralebex.UI.Wpf.Components;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace Bralebex.Client.Wpf.TerminalDialogs
{
    [ObservableObject]
    public partial class ProductionSupplyDetailDialog : TerminalDialog
    {
        private readonly ILocationService _locationService;
        private readonly IMessageDialogService _messageDialogService;
        private readonly IUIThreadHelper _uiThreadHelper;

        /// <summary>
        /// Built from the grader entity in the constructor; it supplies the accumulator and
        /// manual-lane flags, the zones, the laying houses and the packing center location used
        /// below.
        /// </summary>
        private readonly EggGraderModel _eggGrader;
        /// <summary>
        /// May be null; it is passed as-is to the stock map, and the producer search then gets a
        /// null id.
        /// </summary>
        private readonly Core.Entities.EggProductionSystem? _eggProductionSystem;

        /// <summary>
        /// Assigned only by a successful Save, so after Cancel or a failed init it keeps its
        /// default value.
        /// </summary>
        public ProductionRunSupplyModel Result;

        [ObservableProperty]
        private ProductionRunSupplyModel productionRunSupplyModel;

        /// <summary>
        /// The 28-day window matches the expiry check in Validate.
        /// </summary>
        [ObservableProperty]
        private DateTime minLayDate = DateTime.Today.AddDays(-28);

        [ObservableProperty]
        private DateTime maxLayDate = DateTime.Today;

        [ObservableProperty]
        private List<InfeedType> infeedTypes = [];

        [ObservableProperty]
        private System.Collections.ObjectModel.ObservableCollection<EggGraderZoneModel> zones = [];

        [ObservableProperty]
        private bool isBusy;

        public ProductionSupplyDetailDialog(ProductionRunSupplyModel productionRunSupplyModel, Core.Entities.EggGrader eggGrader, Core.Entities.EggProductionSystem? eggProductionSystem = null)
        {
            _locationService = ServiceLocator.GetRequiredService<ILocationService>();
            _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
            _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();

            _eggGrader = new(eggGrader);
            _eggProductionSystem = eggProductionSystem;
            ProductionRunSupplyModel = productionRunSupplyModel;

            InitializeComponent();
            DataContext = this;

            // The task is discarded, so the constructor returns while IsBusy is still true;
            // InitializeAsync catches its own exceptions, shows them and closes the dialog with a
            // false result.
            _ = InitializeAsync();
        }

        private async Task InitializeAsync()
        {
            IsBusy = true;

            try
            {
                // Refresh infeed types
                await RefreshInfeedTypes();

                // Refresh zones
                foreach (var zone in _eggGrader.Zones)
                {
                    // Zones already listed in the model's ZoneIds start out checked.
                    Zones.Add(new EggGraderZoneModel(zone)
                    {
                        IsSelected = ProductionRunSupplyModel.ZoneIds.Contains(zone.Id)
                    });
                }

                RefreshZoneAvailability();
                RefreshZoneVisibility();

                // Subscribed only after setup, so the infeed type loaded with the model does not
                // trigger the origin and lay date reset in the handler.
                ProductionRunSupplyModel.PropertyChanged += ProductionRunSupplyModel_PropertyChanged;
            }
            catch (Exception ex)
            {
                _messageDialogService.ShowError($"Erro ao inicializar: {ex.Message}", "Erro interno");
                DialogResult = false;
            }
            finally
            {
                IsBusy = false;
            }
        }

        private async Task RefreshInfeedTypes()
        {
            // Loader is always offered, and Accumulator and Manual only when the grader has them,
            // in that order.
            var availableInfeedTypes = new System.Collections.Generic.List<InfeedType> { InfeedType.Loader };

            if (_eggGrader.HasAccumulator)
            {
                availableInfeedTypes.Add(InfeedType.Accumulator);
            }

            if (_eggGrader.HasManualLanes)
            {
                availableInfeedTypes.Add(InfeedType.Manual);
            }

            // The list is changed in place on the UI thread, not replaced.
            await _uiThreadHelper.RunOnUIThreadAsync(() =>
            {
                InfeedTypes.Clear();
                foreach (var infeedType in availableInfeedTypes)
                {
                    InfeedTypes.Add(infeedType);
                }
            });
        }

        /// <summary>
        /// At present every zone is enabled whatever the infeed type is; it is called together with
        /// RefreshZoneVisibility.
        /// </summary>
        private void RefreshZoneAvailability()
        {
            foreach (var zone in Zones)
            {
                zone.IsEnabled = true;
            }
        }

        /// <summary>
        /// With no infeed type every zone is hidden. Manual zones show only for Manual, and all
        /// other zones show for Loader and Accumulator. For example, choosing Manual hides every
        /// zone whose IsManual is false.
        /// </summary>
        private void RefreshZoneVisibility()
        {
            foreach (var zone in Zones)
            {
                if (ProductionRunSupplyModel.InfeedType == null)
                {
                    zone.IsVisible = false;
                }
                else if (zone.IsManual)
                {
                    zone.IsVisible = ProductionRunSupplyModel.InfeedType!.Code == InfeedTypeCode.MANUAL;
                }
                else
                {
                    zone.IsVisible = ProductionRunSupplyModel.InfeedType!.Code != InfeedTypeCode.MANUAL;
                }
            }
        }

        private void ProductionRunSupplyModel_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            // Only infeed type changes matter here: the origin is cleared, Loader gets today's lay
            // date, and other types get no lay date until one is picked from the stock map in
            // OpenPicker.
            if (e.PropertyName == nameof(ProductionRunSupplyModel.InfeedType))
            {
                // Reset origin
                ProductionRunSupplyModel.EggOrigin = null;

                // Reset LayDate if infeed type is Loader
                if (ProductionRunSupplyModel.InfeedType?.Code == InfeedTypeCode.LOADER)
                {
                    ProductionRunSupplyModel.LayDate = DateTime.Today;
                }
                else
                {
                    ProductionRunSupplyModel.LayDate = null;
                }

                RefreshZoneAvailability();
                RefreshZoneVisibility();
            }
        }

        [RelayCommand]
        private void ShowStockMap()
        {
            // The stock map is keyed on the parent of the run's origin location, and that ParentId
            // is assumed to be present.
            if (ProductionRunSupplyModel.ProductionRun.OriginLocation == null)
            {
                return;
            }

            // This opens with false and no origin, unlike OpenPicker, which passes true and the
            // chosen origin; its result is not read.
            var viewModel = new ProductionStockMapViewModel(
                false,
                ProductionRunSupplyModel.ProductionRun.OriginLocation.ParentId!.Value,
                _eggProductionSystem,
                null);

            var stockMapDialog = new ProductionStockMapDialog(viewModel);
            stockMapDialog.ShowDialog();
        }

        [RelayCommand]
        private async Task EggProducerSearch()
        {
            // With no infeed type there is no rule for which producers are eligible, so nothing
            // opens.
            if (ProductionRunSupplyModel.InfeedType == null)
            {
                return;
            }

            // Accumulator and Manual may pick any producer of the production system. Loader is
            // limited to internal producers from the eligible list.
            if (ProductionRunSupplyModel.InfeedType?.Code == InfeedTypeCode.ACCUMULATOR || ProductionRunSupplyModel.InfeedType?.Code == InfeedTypeCode.MANUAL)
            {
                var searchDialog = new EggProducerSearchDialog(_eggProductionSystem?.Id);
                var result = searchDialog.ShowDialog();
                // The origin changes only when the dialog returns true and has a result; otherwise
                // the current origin is kept.
                if (result == true)
                {
                    if (searchDialog.Result != null)
                    {
                        ProductionRunSupplyModel.EggOrigin = searchDialog.Result;
                    }
                }
            }
            else if (ProductionRunSupplyModel.InfeedType?.Code == InfeedTypeCode.LOADER)
            {
                // The eligible Loader producers are the location ids of the grader's laying
                // houses, skipping houses with no location.
                var loaderRunIds = (_eggGrader.LayingHouses ?? new System.Collections.ObjectModel.ObservableCollection<EggGraderLayingHouseModel>())
                    .Where(x => x.LocationId.HasValue)
                    .Select(x => x.LocationId!.Value)
                    .ToList();

                // When no laying house has a location, the fallback is every location under the
                // packing center's parent (or under the packing center itself if it has no parent)
                // that matches the search text "LOADER", plus the packing center's own id. For
                // example, a center with id 7 and parent 3 gives the matches under 3, then 7.
                if (loaderRunIds.Count == 0)
                {
                    var locationParentId = _eggGrader.PackingCenterLocation.ParentId ?? _eggGrader.PackingCenterLocation.Id;
                    var packingCenterLocationId = _eggGrader.PackingCenterLocation.Id;
                    var singleLoaderRuns = await _locationService.GetAllAsync(search: "LOADER", filter: new Core.Filters.LocationFilter { ParentId = locationParentId });
                    loaderRunIds.AddRange(singleLoaderRuns.Select(x => x.Id!.Value));
                    loaderRunIds.Add(packingCenterLocationId!.Value);
                }

                // Loader is limited to internal producers from the list built above.
                var loaderEggProducerSearchDialog = new EggProducerSearchDialog(_eggProductionSystem?.Id, eggProducerType: EggProducerTypeCode.Internal, eligibleEggProducerIds: loaderRunIds);
                var loaderEggProducerSearchDialogResult = loaderEggProducerSearchDialog.ShowDialog();
                if (loaderEggProducerSearchDialogResult == true)
                {
                    if (loaderEggProducerSearchDialog.Result != null)
                    {
                        ProductionRunSupplyModel.EggOrigin = loaderEggProducerSearchDialog.Result;
                    }
                }
            }
        }

        [RelayCommand]
        private void EggProducerClear()
        {
            ProductionRunSupplyModel.EggOrigin = null;
        }

        [RelayCommand]
        private void OpenPicker(OpenPickerContext? context)
        {
            if (ProductionRunSupplyModel.InfeedType == null)
            {
                return;
            }

            // For Loader the method returns before touching Cancel, because the lay date was
            // already set to today when the infeed type changed.
            if (ProductionRunSupplyModel.InfeedType.Code == InfeedTypeCode.LOADER)
            {
                return;
            }

            // For Accumulator and Manual, Cancel is set before the origin checks, so with no
            // origin or origin location nothing opens at all. The context is assumed non-null
            // here.
            context!.Cancel = true;

            if (ProductionRunSupplyModel.EggOrigin == null)
            {
                return;
            }

            if (ProductionRunSupplyModel.ProductionRun.OriginLocation == null)
            {
                return;
            }

            var viewModel = new ProductionStockMapViewModel(
                true,
                ProductionRunSupplyModel.ProductionRun.OriginLocation.ParentId!.Value,
                ProductionRunSupplyModel.EggProductionSystem,
                ProductionRunSupplyModel.EggOrigin);

            var selectionDialog = new ProductionStockMapDialog(viewModel);
            var result = selectionDialog.ShowDialog();
            // HasValue is true for a false result as well, so only a non-null Result decides
            // whether the lay date is taken.
            if (result.HasValue && selectionDialog.Result != null)
            {
                _uiThreadHelper.RunOnUIThread(() =>
                    {
                        ProductionRunSupplyModel.LayDate = selectionDialog.Result.LayDate;
                    });
            }
        }

        /// <summary>
        /// Checks run in order and stop at the first failure, showing one message for it.
        /// </summary>
        private bool Validate()
        {
            // Validate Infeed Type
            if (ProductionRunSupplyModel.InfeedType == null)
            {
                _messageDialogService.Show("Método de Introdução inválido ou vazio", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Error);
                return false;
            }

            // Validate Origin
            if (ProductionRunSupplyModel.EggOrigin == null)
            {
                _messageDialogService.Show("Proveniencia inválida ou vazia", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Error);
                return false;
            }

            // Validate LayDate
            if (ProductionRunSupplyModel.LayDate == null || ProductionRunSupplyModel.LayDate == DateTime.MinValue)
            {
                _messageDialogService.Show("Data de Postura inválida ou vazia", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Error);
                return false;
            }

            // Validate LayDate
            if (ProductionRunSupplyModel.LayDate.Value.AddDays(28) < DateTime.Today)
            {
                _messageDialogService.Show("Data de Postura inválida - Produto Expirado", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Error);
                return false;
            }

            // Validate Zones
            if (!Zones.Any(zg => zg.IsSelected == true && zg.IsVisible == true))
            {
                _messageDialogService.Show("Necessário selecionar pelo menos uma zona", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Error);
                return false;
            }

            return true;
        }

        [RelayCommand]
        private void Save()
        {
            if (!Validate())
            {
                return;
            }

            // Setup zone ids
            var zones = Zones.Where(z => z.IsSelected == true && z.IsVisible == true);
            // ZoneIds is cleared and rebuilt, not merged, so zones that were unchecked go away.
            ProductionRunSupplyModel.ZoneIds.Clear();
            foreach (var zone in zones)
            {
                ProductionRunSupplyModel.ZoneIds.Add(zone.Id);
            }

            this.Result = ProductionRunSupplyModel;
            // Setting DialogResult closes a window shown with ShowDialog, and the caller reads
            // Result afterwards.
            DialogResult = true;
        }

        [RelayCommand]
        private void Cancel()
        {
            // Closes without setting Result; changes already made to the model's properties while
            // the dialog was open are not reverted here.
            DialogResult = false;
        }
    }
}
