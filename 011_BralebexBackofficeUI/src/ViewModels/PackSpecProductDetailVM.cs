/*
 * Backs the dialog that links a product to a pack spec with quantity UOMs. The constructor copies
 * the caller's UOMs and wraps an existing entity if one is given. It then starts initialization
 * without waiting, which loads all pack specs and sets the selections. Save rebuilds the entity
 * and validates it against the copied UOMs. An error keeps the dialog open; otherwise RequestClose
 * reports the entity.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Models;
using Bralebex.Core.Validators;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.UI.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

namespace Bralebex.Backoffice.UI.ViewModels {
	public partial class PackSpecProductDetailVM : ObservableObject {
		private readonly PackSpecProductValidator _packSpecProductValidator = new PackSpecProductValidator();

		private readonly IPackSpecService _packSpecService;
		private readonly IMessageDialogService _messageDialogService;
		private readonly IUOMService _uomService;

		[ObservableProperty]
		private PackSpecProductModel packSpecProductModel = new PackSpecProductModel();
		[ObservableProperty]
		private List<PackSpec> packSpecs = new();
		[ObservableProperty]
		private List<UOM> uoms = new();

		public Window Window { get; set; }
		public event Action<bool, PackSpecProduct?> RequestClose;

		public PackSpecProductDetailVM(List<UOM> productUoms, PackSpecProduct? packSpecProduct = null) {
			_packSpecService = ServiceLocator.GetRequiredService<IPackSpecService>();
			_messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
			_uomService = ServiceLocator.GetRequiredService<IUOMService>();

			foreach (var uom in productUoms) {
				Uoms.Add(uom);
			}
			if (packSpecProduct != null)
				PackSpecProductModel = new PackSpecProductModel(packSpecProduct);

			// On a load error the message is shown and initialization stops before any selection
			// is set.
			_ = InitializeAsync();
		}
		private async Task InitializeAsync() {
			try {
				await RefreshDataAsync();
			} catch (Exception ex) {
				_messageDialogService.ShowError(ex.Message, "Erro");
				return;
			}

			// A record that has an Id gets its pack spec and UOMs rebound by Id, and an unmatched
			// Id gives null. A new record defaults both UOMs to the first one, or to null if the
			// list is empty.
			if (PackSpecProductModel.Id.HasValue) {
				PackSpecProductModel.PackSpec = PackSpecs.FirstOrDefault(hut => hut.Id == PackSpecProductModel.PackSpecId);
				PackSpecProductModel.QuantityUOM = Uoms.FirstOrDefault(uom => uom.Id == PackSpecProductModel.QuantityUOMId);
				PackSpecProductModel.TotalQuantityUOM = Uoms.FirstOrDefault(uom => uom.Id == PackSpecProductModel.TotalQuantityUOMId);
			} else {
				PackSpecProductModel.QuantityUOM = Uoms.FirstOrDefault();
				PackSpecProductModel.TotalQuantityUOM = Uoms.FirstOrDefault();
			}
			await Task.CompletedTask;
		}
		protected async Task RefreshDataAsync() {
			PackSpecs = await _packSpecService.GetAllAsync();
		}
		protected bool Validate(PackSpecProduct packSpec) {
			// The copied Uoms list is passed to the validator, and a failure shows the Reason and
			// returns false.
			var validationResult = PackSpecProductValidator.Validate(Uoms.ToList(), packSpec);
			if (validationResult.IsValid == false) {
				_messageDialogService.ShowError(validationResult.Reason, "Erro Validação");
				return false;
			}
			return true;
		}

		[RelayCommand]
		private void Save() {
			// The entity is built before validation so the validator checks the values currently
			// edited.
			var packSpecProduct = PackSpecProductModel.GetEntity();
			if (!Validate(packSpecProduct))
				return;

			RequestClose?.Invoke(true, packSpecProduct);
		}
		[RelayCommand]
		private void Cancel() {
			RequestClose?.Invoke(false, null);
		}
	}
}
