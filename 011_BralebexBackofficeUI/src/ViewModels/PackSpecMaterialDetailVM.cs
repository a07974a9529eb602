/*
 * Backs the dialog that edits one packing-material entry of a pack spec level, either a new one or
 * an existing one. The constructor resolves its services and starts initialization without waiting
 * for it. Initialization wraps the entity and level in a model and subscribes to the model's
 * changes. It then loads product types and UOMs in parallel. Once loaded, the model's chosen UOM
 * and separator UOM are rebound to the matching instances in the fresh list. The search commands
 * set a product and take its UOM from that list, and Save and Cancel report the result through
 * RequestClose.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bralebex.Client.Wpf.BackofficeWindows;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Models;
using Bralebex.Core.Util;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.UI.Enums;
using Bralebex.UI.Interfaces;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Window = System.Windows.Window;

namespace Bralebex.Backoffice.UI.ViewModels {
	public partial class PackSpecMaterialDetailVM : ObservableObject {
		private readonly IUOMService _uomService;
		private readonly IMessageDialogService _messageDialogService;
		private readonly IProductService _productService;
		private readonly IProductTypeService _productTypeService;
		private readonly IUIThreadHelper _uiThreadHelper;

		/// <summary>
		/// Cleared and refilled in place, and only inside the UI-thread helper, so bound views see
		/// the same collection instance.
		/// </summary>
		public ObservableCollection<UOM> UOMs { get; set; } = new();

		public Window Window { get; set; }
		/// <summary>
		/// Save raises (true, entity) and Cancel raises (false, null); the subscriber decides how
		/// the window closes.
		/// </summary>
		public event Action<bool, PackSpecMaterial?> RequestClose;

		[ObservableProperty]
		private PackSpecMaterialModel packSpecMaterialModel;
		/// <summary>
		/// A null model or null quantity compares as false, so the flag is false until
		/// QuantityPerLayer is positive; it is re-notified on load and whenever QuantityPerLayer
		/// changes.
		/// </summary>
		public bool IsMultiLayer => PackSpecMaterialModel?.QuantityPerLayer > 0;
		public bool IsNotFirst => PackSpecMaterialModel?.LevelNumber > 1;

		/// <summary>
		/// Stays empty until RefreshProductTypes completes, so a product search started earlier
		/// finds no type and opens no dialog.
		/// </summary>
		private List<ProductType> _productTypes = new();

		public PackSpecMaterialDetailVM(PackSpecLevel packSpecLevel, PackSpecMaterial? packSpecMaterial = null) {
			_uomService = ServiceLocator.GetRequiredService<IUOMService>();
			_messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
			_productService = ServiceLocator.GetRequiredService<IProductService>();
			_productTypeService = ServiceLocator.GetRequiredService<IProductTypeService>();
			_uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();

			// The task is discarded because InitializeAsync catches every exception itself and
			// shows the message in a dialog.
			_ = InitializeAsync(packSpecLevel, packSpecMaterial);
		}

		private async Task InitializeAsync(PackSpecLevel packSpecLevel, PackSpecMaterial? packSpecMaterial) {
			try {
				// The model must exist before RefreshDataAsync, because RefreshUOMs only clears
				// the list and returns when the model is null.
				if (packSpecMaterial == null)
					PrepareNewPackSpecMaterial(packSpecLevel);
				else
					LoadPackSpecMaterial(packSpecLevel, packSpecMaterial);
				await RefreshDataAsync();
			} catch (Exception ex) {
				_messageDialogService.Show(ex.Message, "", MessageDialogButton.OK, MessageDialogIcon.Error);
			}
		}

		private async Task RefreshDataAsync() {
			// Both loads run concurrently; if either fails, the awaited WhenAll throws and
			// InitializeAsync shows the error.
			await Task.WhenAll(
				RefreshProductTypes(),
				RefreshUOMs()
			);
		}

		protected async Task RefreshProductTypes() {			
			_productTypes = await _productTypeService.GetAllAsync();
		}

		protected async Task RefreshUOMs() {
			// Clearing comes first so the list is empty even when there is no model to bind.
			await _uiThreadHelper.RunOnUIThreadAsync(async () => {
				UOMs.Clear();
			});
			if (PackSpecMaterialModel == null)
				return;

			var uoms = await _uomService.GetAllAsync();
			await _uiThreadHelper.RunOnUIThreadAsync(async () => {
				// The Ids are captured so the selections can be rebound to instances from the new
				// list; if the model's UOM has Id 5 and no loaded UOM has Id 5, the selection
				// becomes null.
				var selectedUomId = PackSpecMaterialModel.UOM?.Id;
				var selectedSeparatorUOMId = PackSpecMaterialModel.SeparatorUOM?.Id;
				foreach (var uom in uoms) {
					UOMs.Add(uom);
				}

				PackSpecMaterialModel.UOM = selectedUomId == null 
					? null 
					: UOMs.FirstOrDefault(w => w.Id == selectedUomId);

				PackSpecMaterialModel.SeparatorUOM = selectedSeparatorUOMId == null 
					? null
					: UOMs.FirstOrDefault(w => w.Id == selectedSeparatorUOMId);
			});
		}

		protected void PrepareNewPackSpecMaterial(PackSpecLevel packSpecLevel) {
			var packSpecLevelModel = new PackSpecLevelModel(packSpecLevel);

			// Subscribing keeps IsMultiLayer in step when QuantityPerLayer is edited.
			PackSpecMaterialModel = new(new PackSpecMaterial(), packSpecLevelModel);
			PackSpecMaterialModel.PropertyChanged += PackSpecMaterialModel_PropertyChanged;
		}

		protected void LoadPackSpecMaterial(PackSpecLevel packSpecLevel, PackSpecMaterial packSpecMaterial) {
			var packSpecLevelModel = new PackSpecLevelModel(packSpecLevel);

			PackSpecMaterialModel = new(packSpecMaterial, packSpecLevelModel);
			PackSpecMaterialModel.PropertyChanged += PackSpecMaterialModel_PropertyChanged;

			// Both derived flags depend on values from the loaded entity, so they are announced
			// after the model is set.
			OnPropertyChanged(nameof(IsMultiLayer));
			OnPropertyChanged(nameof(IsNotFirst));
		}

		private void PackSpecMaterialModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e) {
			// Only QuantityPerLayer is handled; every other property change is ignored here.
			switch (e.PropertyName) {
				case nameof(PackSpecMaterialModel.QuantityPerLayer):
					OnPropertyChanged(nameof(IsMultiLayer));
					break;
			}
		}

		private async Task<Product?> ShowProductSearchWindow() {
			// Only products of the type with Code "packingmaterial" are offered; without that type
			// the method returns null.
			var productType = _productTypes.FirstOrDefault(pt => pt.Code == "packingmaterial");
			if (productType == null)
				return null;

			var productFilter = new ProductFilter {
				ProductTypeIds = new List<Guid> { productType.Id.Value }
			};

			var productSearchDialog = new ProductSearchWindow(productFilter) {
				Owner = Window
			};

			// ShowDialog blocks until the window closes, and a false result or a missing selection
			// yields null.
			var result = productSearchDialog.ShowDialog();
			if (result == false || productSearchDialog.Result == null)
				return null;

			// The chosen product is fetched again by Id through the product service, using
			// ProductUtil.MinimalIncludes.
			return await _productService.FindByIdAsync(productSearchDialog.Result.Id.Value, ProductUtil.MinimalIncludes);
		}

		[RelayCommand]
		private async Task ProductSearch() {
			if (PackSpecMaterialModel == null)
				return;
			var result = await ShowProductSearchWindow();
			if (result == null)
				return;

			PackSpecMaterialModel.Product = result;
			// The UOM is looked up in the loaded list by the product's UOMId, so it becomes null
			// if that UOM is absent or not loaded yet.
			PackSpecMaterialModel.UOM = UOMs.FirstOrDefault(u => u.Id == PackSpecMaterialModel.Product.UOMId);
		}
		[RelayCommand]
		private void ProductClear() {
			if (PackSpecMaterialModel == null)
				return;

			// Clearing the product leaves the previously chosen UOM unchanged.
			PackSpecMaterialModel.Product = null;
		}
		[RelayCommand]
		private async Task SeparatorProductSearch() {
			if (PackSpecMaterialModel == null)
				return;
			var result = await ShowProductSearchWindow();
			if (result == null)
				return;

			PackSpecMaterialModel.SeparatorProduct = result;
			// The separator UOM is resolved by Id in the same way as the main product's UOM.
			PackSpecMaterialModel.SeparatorUOM = UOMs.FirstOrDefault(u => u.Id == PackSpecMaterialModel.SeparatorProduct.UOMId);
		}
		[RelayCommand]
		private void SeparatorProductClear() {
			if (PackSpecMaterialModel == null)
				return;

			PackSpecMaterialModel.SeparatorProduct = null;
		}

		protected static bool Validate() {
			return true;
		}

		protected static async Task<bool> ValidateDatabase() {
			await Task.CompletedTask;
			return true;
		}

		[RelayCommand]
		public void Cancel() {
			RequestClose?.Invoke(false, null);
		}

		[RelayCommand]
		public async Task Save() {
			if (PackSpecMaterialModel == null)
				return;
			if (!Validate())
				return;
			if (!await ValidateDatabase())
				return;

			// The model converts itself back to an entity, and that entity is handed to the
			// listener.
			RequestClose?.Invoke(true, PackSpecMaterialModel.GetEntity());
		}
	}
}
