/*
 * Backs a dialog that edits one product entry of a production run: the product, its BOM, its
 * packaging and the grader lanes it runs on. The constructor wraps the grader's lanes, adjusts the
 * incoming model and assigns it last, which hooks its change events. Product changes then reset
 * the BOM, packaging and best-before date and re-evaluate which lanes are enabled. Snapshots of
 * the original packaging and lanes drive the edit locks and the Save command's state. Results
 * leave through RequestClose rather than a return value.
 */
using BusyIndicator;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bralebex.Client.Wpf.TerminalDialogs;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Models;
using Bralebex.Core.Util;
using Bralebex.Core.ValueObjects;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.UI.Enums;
using Bralebex.UI.Interfaces;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;

namespace Bralebex.Client.ViewModels
{
	public partial class ProductionProductDetailViewModel : ViewModelBase
	{
		/// <summary>
		/// Raised by Cancel with (false, null, false) and by a successful save with (true, the
		/// edited model, whether it is a start).
		/// </summary>
		public event Action<bool, ProductionRunProductModel, bool> RequestClose;

		private readonly IMessageDialogService _messageDialogService;
		private readonly IProductService _productService;

		private readonly EggGraderModel _eggGrader;
		private readonly IReadOnlyList<SupplyChannel> _supplyChannels;
		private readonly List<int> _activeLanes;
		private readonly List<Guid> _excludedProductIds;

		[ObservableProperty]
		[NotifyPropertyChangedFor(nameof(Gtin))]
		[NotifyCanExecuteChangedFor(nameof(SaveCommand))]
		private ProductionRunProductModel _productionRunProductModel;

		/// <summary>
		/// A model without a production state counts as neither new nor running.
		/// </summary>
		public bool IsNew => ProductionRunProductModel.ProductionState?.Code == "draft";
		public bool IsRunning => ProductionRunProductModel.ProductionState?.Code == "inProgress";

		[ObservableProperty]
		private Guid? _originalPackagingId;
		public Guid? SelectedPackagingId => ProductionRunProductModel?.ProductPackaging?.Id;
		public bool PackagingChanged => OriginalPackagingId != SelectedPackagingId;

		[ObservableProperty]
		private HashSet<int> _originalLanes = new HashSet<int>();

		/// <summary>
		/// Rebuilt from the lane checkboxes on every read, so it is always current but is a new set
		/// each time.
		/// </summary>
		public HashSet<int> SelectedLanes =>
			Lanes
			.Where(l => l.IsSelected)
			.Select(l => l.LaneNum)
			.ToHashSet();
		public bool LanesChanged => !OriginalLanes.SetEquals(SelectedLanes);

		public bool CanEditBom =>
			IsNew &&
			ProductionRunProductModel.Product?.ProductTypeId == ProductType.PackagedEggId;

		/// <summary>
		/// For an entry that is not new, packaging and lanes lock each other: once the lane
		/// selection differs from the snapshot, packaging can no longer be edited, and the reverse
		/// holds through CanEditLanes.
		/// </summary>
		public bool CanEditPackaging =>
			ProductionRunProductModel.Product?.ProductPackagings?.Count > 0 &&
			(IsNew || !LanesChanged);

		public bool CanEditLanes => IsNew || !PackagingChanged;

		/// <summary>
		/// Empty while either the product or its packaging is unset, so the view never sees a null
		/// GTIN.
		/// </summary>
		public string Gtin
		{
			get
			{
				if (ProductionRunProductModel.Product == null)
					return string.Empty;
				if (ProductionRunProductModel.ProductPackaging == null)
					return string.Empty;
				return ProductionRunProductModel.ProductPackaging.GTIN;
			}
		}

		[ObservableProperty]
		private ObservableCollection<EggGraderLaneModel> _lanes = new ObservableCollection<EggGraderLaneModel>();

		#region Constructor

		public ProductionProductDetailViewModel(
			EggGrader eggGrader,
			IReadOnlyList<SupplyChannel> supplyChannels,
			List<int> activeLanes,
			List<Guid> excludedProductIds,
			ProductionRunProductModel productionRunProductModel)
		{
			_eggGrader = new EggGraderModel(eggGrader);
			_supplyChannels = supplyChannels;
			_activeLanes = activeLanes;
			_excludedProductIds = excludedProductIds;

			_messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
			_productService = ServiceLocator.GetRequiredService<IProductService>();

			// A new entry (no Id) fed by exactly one supply channel defaults its best-before date
			// to that channel's lay date plus 28 days.
			if (productionRunProductModel.Id == null && supplyChannels.Count == 1)
				productionRunProductModel.BestBeforeDate = supplyChannels[0].LayDate.AddDays(28);

			// The handler must be attached before the lanes are added, because it is what
			// subscribes each added lane's PropertyChanged; lanes added earlier would never report
			// selection changes.
			Lanes.CollectionChanged += Lanes_CollectionChanged;
			foreach (var eggGraderLane in _eggGrader.Lanes)
				Lanes.Add(new EggGraderLaneModel(eggGraderLane));

			// The model is not assigned yet, so this pass only sets IsActive and disables every
			// lane; selections are left untouched.
			RefreshEnabledLanes();

			// Snapshots that PackagingChanged and LanesChanged compare against for the rest of the
			// dialog's life.
			OriginalPackagingId = productionRunProductModel.ProductPackaging?.Id;
			OriginalLanes = SelectedLanes;

			// Swaps the BOM for the instance with the same Id in the product's own BOM list, or
			// null if no match is found, so the model refers to an object held in Product.BOMs.
			productionRunProductModel.BOM =
				productionRunProductModel.BOM == null
					? null
					: productionRunProductModel.Product?.BOMs?.FirstOrDefault(x => x.Id == productionRunProductModel.BOM.Id);

			productionRunProductModel.ProductPackaging =
				productionRunProductModel.ProductPackaging == null
					? null
					: productionRunProductModel.Product?.ProductPackagings?.FirstOrDefault(x => x.Id == productionRunProductModel.ProductPackaging.Id);

			// Clears the change flag after the adjustments above; CanSave reads this flag.
			// Assignment comes last, so these adjustments run before the Product handler is
			// subscribed and it does not overwrite them.
			productionRunProductModel.IsChanged = false;
			ProductionRunProductModel = productionRunProductModel;
			// The lanes are refreshed again now that the model, and its product, are assigned.
			RefreshEnabledLanes();
		}

		/// <summary>
		/// Rules per lane: with no product, every lane is disabled; a manual lane follows the
		/// product type; any other lane is enabled only if a matching supply channel feeds it. A
		/// lane that ends up disabled is also deselected.
		/// </summary>
		private void RefreshEnabledLanes()
		{
			foreach (var lane in Lanes)
			{
				lane.IsActive = _activeLanes.Contains(lane.LaneNum);

				if (ProductionRunProductModel?.Product == null)
				{
					lane.IsEnabled = false;
					continue;
				}

				//Lane manual sempre ativa, excepto na de Ovo Graduado
				if (lane.IsManual)
				{
					lane.IsEnabled = ProductionRunProductModel.Product.ProductTypeId != ProductType.GradedEggId;
					continue;
				}

				var isSingleChannelLane = false;

				// With one channel, lanes match without regard to the product's egg production
				// system. With no channels, no non-manual lane can be enabled.
				if (_supplyChannels.Count == 1)
					isSingleChannelLane = _supplyChannels[0].Lanes.Contains(lane.LaneNum);

				// Example: channel A feeds lanes {1,2} for system X and channel B feeds lane {3}
				// for system Y. A product of system Y enables only lane 3, and lanes 1 and 2 are
				// deselected.
				if (_supplyChannels.Count > 1 && ProductionRunProductModel.Product != null)
				{
					var selectedChannels = _supplyChannels
						.Where(x =>
							x.EggProductionSystem.Id ==
							ProductionRunProductModel.Product.EggProductionSystemId);

					var selectedChannelLanes = selectedChannels.SelectMany(s => s.Lanes);

					if (selectedChannels != null)
						isSingleChannelLane = selectedChannelLanes.Contains(lane.LaneNum);
				}

				lane.IsEnabled = isSingleChannelLane;

				if (!isSingleChannelLane)
					lane.IsSelected = false;
			}
		}

		#endregion Constructor

		#region Load

		protected override async Task InitializeAsync()
		{

		}

		#endregion Load

		#region EggGrader Handling

		private void Lanes_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			// Raised here as well as per lane, so bindings refresh when lanes are added or
			// removed.
			OnPropertyChanged(nameof(SelectedLanes));
			OnPropertyChanged(nameof(LanesChanged));
			OnPropertyChanged(nameof(CanEditPackaging));
			SaveCommand.NotifyCanExecuteChanged();

			if (e.NewItems != null)
			{
				foreach (EggGraderLaneModel lane in e.NewItems)
					lane.PropertyChanged += EggGraderLaneModel_PropertyChanged;
			}
			if (e.OldItems != null)
			{
				foreach (EggGraderLaneModel lane in e.OldItems)
					lane.PropertyChanged -= EggGraderLaneModel_PropertyChanged;
			}
		}

		private void EggGraderLaneModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Any lane property change re-queries CanSave. The derived lane properties react only
			// to IsSelected.
			SaveCommand.NotifyCanExecuteChanged();

			if (e.PropertyName == nameof(EggGraderLaneModel.IsSelected))
			{
				OnPropertyChanged(nameof(SelectedLanes));
				OnPropertyChanged(nameof(LanesChanged));
				OnPropertyChanged(nameof(CanEditPackaging));
			}
		}

		#endregion EggGrader Handling

		#region ProductionRunProductModel Handling

		partial void OnProductionRunProductModelChanged(
			ProductionRunProductModel oldValue,
			ProductionRunProductModel newValue)
		{
			// Unsubscribes the previous model so its later edits no longer drive this view model.
			// The new value is dereferenced without a null check.
			if (oldValue != null)
				oldValue.PropertyChanged -= ProductionRunProductModel_PropertyChanged;
			newValue.PropertyChanged += ProductionRunProductModel_PropertyChanged;

			SaveCommand.NotifyCanExecuteChanged();

			OnPropertyChanged(nameof(IsNew));
			OnPropertyChanged(nameof(IsRunning));
			OnPropertyChanged(nameof(CanEditBom));
			OnPropertyChanged(nameof(CanEditPackaging));
			OnPropertyChanged(nameof(CanEditLanes));
		}

		private void ProductionRunProductModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == nameof(ProductionRunProductModel.IsChanged))
				SaveCommand.NotifyCanExecuteChanged();

			if (e.PropertyName == nameof(ProductionRunProductModel.Product))
			{
				// Choosing a product resets the BOM and packaging to the first entries of that
				// product's lists, or null when it has none.
				ProductionRunProductModel.BOM =
					ProductionRunProductModel.Product?.BOMs?.FirstOrDefault();

				ProductionRunProductModel.ProductPackaging =
					ProductionRunProductModel.Product?.ProductPackagings?.FirstOrDefault();

				// With a single channel the date follows that channel even when the product was
				// cleared. With several channels it follows the first channel whose egg production
				// system matches the product, or becomes null.
				if (_supplyChannels.Count == 1)
				{
					var sc = _supplyChannels[0];
					ProductionRunProductModel.BestBeforeDate = sc.LayDate.AddDays(28);
				}
				else if (ProductionRunProductModel.Product == null)
				{
					ProductionRunProductModel.BestBeforeDate = null;
				}
				else
				{
					var currentSupplyChannel = _supplyChannels.Where(x => x.EggProductionSystem.Id == ProductionRunProductModel.Product.EggProductionSystemId).FirstOrDefault();
					if (currentSupplyChannel != null)
						ProductionRunProductModel.BestBeforeDate = currentSupplyChannel.LayDate.AddDays(28);
					else
						ProductionRunProductModel.BestBeforeDate = null;
				}

				// Lane eligibility depends on the product type and its egg production system, so
				// lanes are recomputed and may lose their selection.
				RefreshEnabledLanes();

				OnPropertyChanged(nameof(Gtin));
				OnPropertyChanged(nameof(CanEditBom));
				OnPropertyChanged(nameof(CanEditPackaging));
			}

			if (e.PropertyName == nameof(ProductionRunProductModel.ProductPackaging))
			{
				OnPropertyChanged(nameof(Gtin));
				OnPropertyChanged(nameof(PackagingChanged));
				OnPropertyChanged(nameof(CanEditLanes));
			}
		}

		#endregion ProductionRunProductModel Handling

		#region Actions

		[RelayCommand]
		private void Cancel()
		{
			RequestClose?.Invoke(false, null, default);
		}

		[RelayCommand]
		protected void ProductClear()
		{
			ProductionRunProductModel.Product = null;
		}

		[RelayCommand]
		protected async Task ProductSearch()
		{
			// When no channel yields an Id, the filter gets null instead of an empty list for egg
			// production systems.
			var supplyChannelIds = _supplyChannels
				.Where(x => x.EggProductionSystem.Id != null)
				.Select(x => x.ProductionRunSupply.EggProductionSystem.Id!.Value).ToList();

			var productFilter = new ProductFilter
			{
				ProductTypeIds = new List<Guid>() { ProductType.PackagedEggId, ProductType.GradedEggId },
				EggProductionSystemIds = supplyChannelIds.Count > 0 ? supplyChannelIds : null,
				BOMRequiredProductTypeIds = new List<Guid>() { ProductType.PackagedEggId },
			};

			var dlg = new ProductSearchDialog(productFilter, false);
			var result = dlg.ShowDialog();
			// The dialog's Result only identifies the product; the full product is fetched again
			// by Id before it is assigned, and assigning it triggers the Product handler.
			if (result == false || dlg.Result == null)
				return;

			var product = await _productService.FindByIdAsync(dlg.Result.Id!.Value, ProductUtil.ProductionRunIncludes);
			ProductionRunProductModel.Product = product;
		}

		/// <summary>
		/// Checks run in order and stop at the first failure, showing its warning and returning
		/// false. The BOM and packaging unit checks apply only to packaged-egg products, and the
		/// lane check only when starting.
		/// </summary>
		private bool Validate(bool isStart)
		{
			if (ProductionRunProductModel.Product == null)
			{
				_messageDialogService.Show("Produto vazio ou inválido", "Erro validação", MessageDialogButton.OK, MessageDialogIcon.Warning);
				return false;
			}

			if (ProductionRunProductModel.Product.ProductTypeId == ProductType.PackagedEggId)
			{
				if (ProductionRunProductModel.BOM == null)
				{
					_messageDialogService.Show("Ficha Técnica vazia ou inválida", "Erro validação", MessageDialogButton.OK, MessageDialogIcon.Warning);
					return false;
				}
				if (ProductionRunProductModel.ProductPackaging != null && ProductionRunProductModel.ProductPackaging.UOMId == null)
				{
					_messageDialogService.Show("Caixa sem unidade definida", "Erro validação", MessageDialogButton.OK, MessageDialogIcon.Warning);
					return false;
				}
			}

			if (isStart)
			{
				if (!Lanes.Any(l => l.IsSelected))
				{
					_messageDialogService.Show("Nenhuma linha selecionada", "Erro validação", MessageDialogButton.OK, MessageDialogIcon.Warning);
					return false;
				}
			}

			return true;
		}

		private void SaveCore(bool isStart = false)
		{
			// Lane numbers are copied into the model before validation, so the model's lane list
			// already reflects the checkboxes even when validation fails and the dialog stays
			// open.
			var newLanes = Lanes.Where(l => l.IsSelected).Select(l => l.LaneNum).ToList();

			ProductionRunProductModel.Lanes.Clear();
			foreach (var lane in newLanes)
				ProductionRunProductModel.Lanes.Add(lane);

			ProductionRunProductModel.GetEntity();

			if (!Validate(isStart))
				return;

			// On success, the caller receives the same model instance that was edited here.
			RequestClose?.Invoke(true, ProductionRunProductModel, isStart);
		}

		[RelayCommand(CanExecute = nameof(CanSave))]
		private void Save()
		{
			// Save always uses the default isStart of false, so it skips the lane-selection check.
			SaveCore();
		}

		private bool CanSave()
		{
			// Enabled when the model reports its own changes, or when the lane selection differs
			// from the snapshot taken at construction, because lane checkboxes do not touch the
			// model until save.
			if (!ProductionRunProductModel.IsChanged && !LanesChanged)
				return false;

			return true;
		}

		#endregion Actions
	}
}
