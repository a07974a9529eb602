/*
 * Backs a stock-level picker: on construction it loads the stock levels matching the given filter
 * into an observable collection for binding, and shows any load error in a message box. The caller
 * learns the outcome through RequestClose, which carries true and the chosen item after a
 * double-click or Confirm, or false and null after Cancel.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.ValueObjects;

namespace Bralebex.Backoffice.UI.ViewModels
{
	public partial class StockLevelSearchVM : ObservableObject
	{
		#region Fields
		private readonly IInventoryService _inventoryService;
		private readonly ILocationService _locationService;
		private readonly InventoryFilter _filter;
		
		public System.Windows.Window Window { get; set; } = null!;

		public event Action<bool, StockLevel>? RequestClose;
		#endregion

		#region Properties
		[ObservableProperty]
		public partial string SearchQuery {get; set;} = string.Empty;

		/// <summary>
		/// Each selection change re-evaluates whether Confirm can run, so a control bound to it
		/// enables or disables to match.
		/// </summary>
		[ObservableProperty]
		[NotifyCanExecuteChangedFor(nameof(ConfirmCommand))]
		public partial StockLevel? SelectedItem { get; set; }
		
		public System.Collections.ObjectModel.ObservableCollection<StockLevel> StockLevels {get;} = new();
		#endregion
		
		public StockLevelSearchVM(IInventoryService inventoryService, ILocationService locationService, InventoryFilter filter) 
		{
			_inventoryService = inventoryService;
			_locationService = locationService;
			_filter = filter;
			// The load is not awaited, so the constructor returns before the list is filled;
			// failures surface only through the catch in LoadDataAsync.
			LoadDataAsync();
		}

		#region Methods

		private async Task LoadDataAsync()
		{
			try
			{
				await RefreshStockLevels();
			}
			catch (Exception ex)
			{
				System.Windows.MessageBox.Show(ex.Message);
			}
		}
		
		private async Task RefreshStockLevels()
		{

// ReSharper disable once RedundantNameQualifier
		   System.Collections.Generic.List<StockLevel> results = await _inventoryService.GetStockLevelsAsync(_filter, false, true);
		   
		   // Clearing first makes a repeated refresh replace the list instead of appending to it.
		   StockLevels.Clear();
		   foreach(StockLevel sl in results) {
				StockLevels.Add(sl);
		   }
		}

		#endregion

		// Commands
		#region Commands

		[RelayCommand]
		protected void GridDoubleClick(StockLevel selectedItem)
		{
			RequestClose?.Invoke(true, selectedItem);
		}

		[RelayCommand]
		protected void Cancel()
		{
			RequestClose?.Invoke(false, null);
		}

		[RelayCommand(CanExecute = nameof(CanConfirm))]
		protected void Confirm()
		{
			// Guards the case where Confirm is executed without CanConfirm being consulted first.
			if (SelectedItem == null)
				return;
			RequestClose?.Invoke(true, SelectedItem);
		}

		protected bool CanConfirm()
		{
			return SelectedItem != null;
		}
	}
	#endregion
}
