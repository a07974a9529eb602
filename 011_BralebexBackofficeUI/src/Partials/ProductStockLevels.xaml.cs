/*
 * A WPF user control that shows one product's stock balance and its stock levels grouped by
 * location. Construction and every ProductId change call RefreshData, which runs the balance and
 * list refreshes together. Each refresh bumps its own version counter before awaiting a service
 * call. It drops the result if a newer refresh started meanwhile, so only data for the latest
 * ProductId is shown.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using CommunityToolkit.Mvvm.ComponentModel;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Util;
using Bralebex.Core.ValueObjects;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.UI.Interfaces;

namespace Bralebex.Backoffice.UI.Partials;

[ObservableObject]
public partial class ProductStockLevels : UserControl
{
	private readonly IInventoryService _inventoryService;
	private readonly IMessageDialogService _messageDialogService;
	private readonly IProductService _productService;

	[ObservableProperty]
	private StockBalance _stockBalance = new();

	[ObservableProperty]
	private ObservableCollection<GroupedStockLevel> _stockLevels = [];

	[ObservableProperty]
	private bool _isProductPackagingColumnVisible;

	/// <summary>
	/// Each counter is read again after each await and a result is applied only when the captured
	/// value still matches.
	/// </summary>
	private int _refreshListVersion;
	private int _refreshBalanceVersion;

	public ProductStockLevels()
	{
		InitializeComponent();

		// In the designer no services are resolved and no data loads, so the service fields stay
		// null.
		if (DesignerProperties.GetIsInDesignMode(this)) return;

		_inventoryService = ServiceLocator.GetRequiredService<IInventoryService>();
		_messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
		_productService = ServiceLocator.GetRequiredService<IProductService>();
		LayoutRoot.DataContext = this;

		// The call is not awaited; ProductId still has its null default here, so this first pass
		// only resets the balance and clears the list.
		InitializeAsync();
	}

	private static void OnProductIdChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
	{
		((ProductStockLevels)d).RefreshData();
	}

	public static readonly DependencyProperty ProductIdProperty =
		DependencyProperty.Register(
			nameof(ProductId),
			typeof(Guid?),
			typeof(ProductStockLevels),
			new PropertyMetadata(null, OnProductIdChanged));

	public Guid? ProductId
	{
		get => (Guid?)GetValue(ProductIdProperty);
		set => SetValue(ProductIdProperty, value);
	}

	private async Task InitializeAsync()
	{
		await RefreshData();
	}

	private async Task RefreshData()
	{
		await Task.WhenAll(
			RefreshBalance(),
			RefreshList()
			);
	}

	private async Task RefreshBalance()
	{
		var version = ++_refreshBalanceVersion;
		if (ProductId == null)
		{
			StockBalance = new StockBalance();
			return;
		}

		var result = await _inventoryService.GetStockBalanceAsync(ProductId.Value);
		if (version != _refreshBalanceVersion)
			return;

		StockBalance = result;
	}

	private async Task RefreshList()
	{
		var version = ++_refreshListVersion;
		// Clearing happens before the null check and before any await, so stale rows vanish at
		// once and a null ProductId leaves the list empty.
		StockLevels.Clear();

		if (ProductId == null)
			return;

		try
		{
			var product = await _productService.FindByIdAsync(ProductId.Value, ProductUtil.MinimalIncludes);
			if (version != _refreshListVersion)
				return;

			// A missing product, UOM or type leaves the list empty without showing an error.
			if (product == null
				|| product.UOM == null || product.ProductType == null)
			{
				return;
			}

			IsProductPackagingColumnVisible = product.ProductType.Code == "packagedegg";

			var filter = new InventoryFilter()
			{
				ProductIds = [ProductId.Value],
				IncludeTransit = true
			};

			var data = await _inventoryService.GetStockLevelsAsync(filter, true, true);
			if (version != _refreshListVersion)
				return;
			// Three levels for the same product at one location with Available 2, 3 and 5 become
			// one row with Available 10, and those three levels become its Children.
			var grouped = from c in data
						  group c by (c.Product.Id, c.Location.Id)
				into g
						  select new GroupedStockLevel
						  {
							  Product = g.First().Product,
							  Location = g.First().Location,
							  UOM = product.UOM,
							  Available = g.Sum(sl => sl.Available),
							  Quantity = g.Sum(sl => sl.Quantity),
							  Children = new ObservableCollection<StockLevel>(g.ToList())
						  };

			foreach (var detail in grouped.ToList())
			{
				StockLevels.Add(detail);
			}
		}
		catch (Exception ex)
		{
			// Exceptions from either awaited call here reach this dialog; RefreshBalance has no
			// such handler.
			_messageDialogService.ShowError(ex.Message, "ErrorLoadingStockLevels");
		}
	}
}
