/*
 * View model for a WPF stock-level screen. It loads the locations that hold stock and the stock
 * levels matching the current location, product and lot filters, then turns the flat results into
 * a tree: one root per product, with inner levels set by the enabled grouping toggles. A filter
 * change queues a refresh. Each refresh gets a new cancellation token and a version number, and a
 * refresh that has been superseded does not store its results. Toggling a grouping rebuilds the
 * tree from the cached results without calling the service again. The UI-bound collections are
 * always changed through the application dispatcher.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bralebex.Backoffice.UI.Views.Dialogs;
using Bralebex.Client.Services;
using Bralebex.Client.Wpf.BackofficeWindows;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.ValueObjects;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Threading;
using System.Threading.Tasks;

namespace Bralebex.Backoffice.UI.ViewModels;

public partial class StockLevelIndexVM : ObservableObject
{
	/// <summary>
	/// Applied only when the lot code changes. Each keystroke cancels the previous token and starts
	/// a new 300 ms wait, so the query runs once typing pauses.
	/// </summary>
	private const int LotFilterDebounceMilliseconds = 300;

	private readonly IInventoryService _inventoryService;
	private readonly ILocationService _locationService;
	private readonly StockPrintingService _stockPrintingService;
	/// <summary>
	/// Results of the last completed refresh. RebuildTree and StatusText read them, so a grouping
	/// change can reshape the tree without a new query.
	/// </summary>
	private List<StockLevel> _rawStockLevels = [];
	/// <summary>
	/// Source of the token for the most recent refresh. CreateRefreshToken cancels and replaces it,
	/// so at most one refresh is meant to run.
	/// </summary>
	private CancellationTokenSource? _pendingRefreshCts;
	/// <summary>
	/// Set while several filter properties change together, so their change handlers do not each
	/// start a refresh.
	/// </summary>
	private bool _suspendAutoRefresh;
	/// <summary>
	/// Increased atomically when each refresh starts. A refresh whose number no longer matches has
	/// been superseded and must not touch the results or the busy state.
	/// </summary>
	private int _stockRefreshVersion;

	/// <summary>
	/// Owner of the product search dialog; it may be null.
	/// </summary>
	public Window? Window { get; set; }

	[ObservableProperty]
	[NotifyPropertyChangedFor(nameof(StatusText))]
	public partial bool IsBusy { get; set; }

	[ObservableProperty]
	[NotifyPropertyChangedFor(nameof(StatusText))]
	public partial string ErrorMessage { get; set; } = string.Empty;

	[ObservableProperty]
	public partial bool GroupByLocation { get; set; }

	/// <summary>
	/// Grouping changes only reshape the cached results, so no service call is made.
	/// </summary>
	partial void OnGroupByLocationChanged(bool value) => RebuildTree();

	[ObservableProperty]
	public partial bool GroupByLot { get; set; }

	partial void OnGroupByLotChanged(bool value) => RebuildTree();

	[ObservableProperty]
	public partial bool GroupByHu { get; set; }

	partial void OnGroupByHuChanged(bool value) => RebuildTree();

	public ObservableCollection<Location> Locations { get; } = [];

	[ObservableProperty]
	[NotifyPropertyChangedFor(nameof(HasActiveFilters))]
	[NotifyCanExecuteChangedFor(nameof(ClearFiltersCommand))]
	public partial Location? SelectedLocation { get; set; }

	/// <summary>
	/// False means the refresh starts at once, without the lot-code delay.
	/// </summary>
	partial void OnSelectedLocationChanged(Location? value) => QueueStockRefresh(false);

	[ObservableProperty]
	[NotifyPropertyChangedFor(nameof(SelectedProductDisplayName))]
	[NotifyPropertyChangedFor(nameof(HasSelectedProduct))]
	[NotifyPropertyChangedFor(nameof(HasActiveFilters))]
	[NotifyCanExecuteChangedFor(nameof(ProductClearCommand))]
	[NotifyCanExecuteChangedFor(nameof(ClearFiltersCommand))]
	public partial Product? SelectedProduct { get; set; }

	partial void OnSelectedProductChanged(Product? value) => QueueStockRefresh(false);

	public string SelectedProductDisplayName => SelectedProduct?.Name ?? string.Empty;

	public bool HasSelectedProduct => SelectedProduct is not null;

	[ObservableProperty]
	[NotifyPropertyChangedFor(nameof(HasActiveFilters))]
	[NotifyCanExecuteChangedFor(nameof(ClearFiltersCommand))]
	public partial string LotCode { get; set; } = string.Empty;

	/// <summary>
	/// Debounced, so typing a lot code does not send one query per character.
	/// </summary>
	partial void OnLotCodeChanged(string value) => QueueStockRefresh(true);

	public bool HasActiveFilters =>
		SelectedLocation is not null ||
		SelectedProduct is not null ||
		!string.IsNullOrWhiteSpace(LotCode);

	public ObservableCollection<StockLevelTreeNode> StockTree { get; } = [];

	/// <summary>
	/// Order of priority: error, then busy, then empty, then counts. For 12 records spread over 3
	/// products the text is "12 registo(s) de stock, 3 produto(s)." The product count comes from
	/// the root nodes of StockTree.
	/// </summary>
	public string StatusText
	{
		get
		{
			if (!string.IsNullOrWhiteSpace(ErrorMessage))
			{
				return ErrorMessage;
			}

			if (IsBusy)
			{
				return "A carregar stock...";
			}

			if (_rawStockLevels.Count == 0)
			{
				return "Sem resultados.";
			}

			return $"{_rawStockLevels.Count} registo(s) de stock, {StockTree.Count} produto(s).";
		}
	}

	public StockLevelIndexVM(
		IInventoryService inventoryService,
		ILocationService locationService,
		StockPrintingService stockPrintingService)
	{
		_inventoryService = inventoryService;
		_locationService = locationService;
		_stockPrintingService = stockPrintingService;

		// A constructor cannot await, so loading runs in the background and InitializeAsync
		// catches its failures.
		_ = InitializeAsync();
	}

	private async Task InitializeAsync()
	{
		try
		{
			await RefreshAllAsync();
		}
		catch (Exception ex)
		{
			// RefreshStockLevelsAsync catches its own exceptions, so failures that reach this
			// point mostly come from the location load.
			ErrorMessage = $"Erro ao carregar locais: {ex.Message}";
		}
	}

	[RelayCommand]
	private async Task Refresh()
	{
		await RefreshAllAsync();
	}

	[RelayCommand(CanExecute = nameof(HasActiveFilters))]
	private async Task ClearFilters()
	{
		// Clearing three filters would otherwise queue three refreshes. With auto-refresh
		// suspended, they collapse into the single refresh queued after the finally block.
		_suspendAutoRefresh = true;
		try
		{
			SelectedLocation = null;
			SelectedProduct = null;
			LotCode = string.Empty;
		}
		finally
		{
			_suspendAutoRefresh = false;
		}

		QueueStockRefresh(false);
		await Task.CompletedTask;
	}

	[RelayCommand]
	private void ProductSearch()
	{
		// Null means the dialog was cancelled, and the current selection is left as it is.
		var selectedProduct = ShowProductSearchWindow();
		if (selectedProduct is null)
		{
			return;
		}

		SelectedProduct = selectedProduct;
	}

	[RelayCommand(CanExecute = nameof(HasSelectedProduct))]
	private void ProductClear()
	{
		SelectedProduct = null;
	}

	private async Task RefreshAllAsync()
	{
		// Cancelling first stops an in-flight stock refresh from finishing while the location list
		// is being replaced.
		CancelPendingRefresh();

		// RefreshLocationsAsync sets SelectedLocation again, which would queue its own refresh.
		// Suspending it leaves only the explicit, non-debounced refresh below.
		_suspendAutoRefresh = true;
		try
		{
			await RefreshLocationsAsync();
		}
		finally
		{
			_suspendAutoRefresh = false;
		}

		var cancellationToken = CreateRefreshToken();
		await RefreshStockLevelsAsync(debounce: false, cancellationToken);
	}

	private void QueueStockRefresh(bool debounce)
	{
		if (_suspendAutoRefresh)
		{
			return;
		}

		var cancellationToken = CreateRefreshToken();
		_ = RefreshStockLevelsAsync(debounce, cancellationToken);
	}

	private CancellationToken CreateRefreshToken()
	{
		// Cancelling the previous source before creating a new one keeps only the newest refresh
		// alive.
		CancelPendingRefresh();
		_pendingRefreshCts = new CancellationTokenSource();
		return _pendingRefreshCts.Token;
	}

	private void CancelPendingRefresh()
	{
		if (_pendingRefreshCts is null)
		{
			return;
		}

		try
		{
			// Any exception thrown by Cancel is swallowed, so the source is still disposed and
			// cleared.
			_pendingRefreshCts.Cancel();
		}
		catch
		{
		}

		_pendingRefreshCts.Dispose();
		_pendingRefreshCts = null;
	}

	private async Task RefreshLocationsAsync()
	{
		// Only the id is kept, because the reloaded list holds new Location objects. Selection is
		// matched again by id.
		var selectedLocationId = SelectedLocation?.Id;

		var locations = await _locationService.GetAllAsync(
			filter: new LocationFilter
			{
				HasStock = true
			});

		var orderedLocations = locations
			.OrderBy(x => x.Name, StringComparer.CurrentCultureIgnoreCase)
			.ToList();

		await Application.Current.Dispatcher.InvokeAsync(() =>
		{
			Locations.Clear();
			foreach (var location in orderedLocations)
			{
				Locations.Add(location);
			}

			// If the selected id was 5 and location 5 still has stock, it is selected again. If it
			// is gone, the selection becomes null.
			SelectedLocation = selectedLocationId is { } locationId
				? Locations.FirstOrDefault(x => x.Id == locationId)
				: null;
		});
	}

	private async Task RefreshStockLevelsAsync(bool debounce, CancellationToken cancellationToken)
	{
		// The version is taken before the delay, so any refresh started during the wait makes this
		// one stale.
		var requestVersion = Interlocked.Increment(ref _stockRefreshVersion);

		try
		{
			if (debounce)
			{
				// If the token is cancelled during the wait, Task.Delay throws
				// OperationCanceledException, which the handler below ignores.
				await Task.Delay(LotFilterDebounceMilliseconds, cancellationToken);
			}

			cancellationToken.ThrowIfCancellationRequested();

			IsBusy = true;
			ErrorMessage = string.Empty;

			var results = await _inventoryService.GetStockLevelsAsync(
				BuildCurrentFilter(), true, true);

			cancellationToken.ThrowIfCancellationRequested();

			// Two refreshes can overlap. Only the newest one may replace the cached results.
			if (requestVersion != _stockRefreshVersion)
			{
				return;
			}

			// A null result is treated as an empty list.
			_rawStockLevels = results?.ToList() ?? [];
			RebuildTree();
		}
		catch (OperationCanceledException)
		{
		}
		catch (Exception ex)
		{
			// Failures of superseded requests are dropped, so they do not overwrite the state of
			// the newer request.
			if (requestVersion != _stockRefreshVersion)
			{
				return;
			}

			_rawStockLevels = [];

			await Application.Current.Dispatcher.InvokeAsync(() =>
			{
				StockTree.Clear();
			});

			ErrorMessage = $"Erro ao carregar stock: {ex.Message}";
			OnPropertyChanged(nameof(StatusText));
		}
		finally
		{
			// Example: A starts as version 1, then B starts as version 2 and cancels A. When A's
			// finally runs, 1 differs from 2, so A leaves IsBusy set for B to clear.
			if (requestVersion == _stockRefreshVersion && !cancellationToken.IsCancellationRequested)
			{
				IsBusy = false;
				OnPropertyChanged(nameof(StatusText));
			}
		}
	}

	private void RebuildTree()
	{
		// The nesting order is always Location, then Lot, then HU, whatever order the toggles were
		// switched on.
		var groupSequence = GetSelectedGroupingSequence();

		// Records are grouped by product id and name. Records without a product share one group,
		// shown as "(Sem produto)".
		var rootNodes = _rawStockLevels
			.GroupBy(x => new
			{
				ProductId = x.Product?.Id,
				ProductName = x.Product?.Name ?? "(Sem produto)"
			})
			.OrderBy(g => g.Key.ProductName, StringComparer.CurrentCultureIgnoreCase)
			.Select(productGroup =>
			{
				var productItems = productGroup.ToList();
				var productNode = CreateProductNode(productGroup.Key.ProductName, productItems);

				foreach (var child in BuildChildren(productItems, groupSequence, depth: 0))
				{
					productNode.Children.Add(child);
				}

				return productNode;
			})
			.ToList();

		// A synchronous Invoke, because RebuildTree runs both from property handlers and after
		// awaits.
		Application.Current.Dispatcher.Invoke(() =>
		{
			StockTree.Clear();
			foreach (var rootNode in rootNodes)
			{
				StockTree.Add(rootNode);
			}

			OnPropertyChanged(nameof(StatusText));
		});
	}

	private List<StockGroupingLevel> GetSelectedGroupingSequence()
	{
		var sequence = new List<StockGroupingLevel>();
		if (GroupByLocation)
		{
			sequence.Add(StockGroupingLevel.Location);
		}

		if (GroupByLot)
		{
			sequence.Add(StockGroupingLevel.Lot);
		}

		if (GroupByHu)
		{
			sequence.Add(StockGroupingLevel.Hu);
		}

		return sequence;
	}

	private List<StockLevelTreeNode> BuildChildren(
		List<StockLevel> source,
		IReadOnlyList<StockGroupingLevel> groupSequence,
		int depth)
	{
		// Recursion stops at the last enabled level. With no groupings, product nodes have no
		// children.
		if (depth >= groupSequence.Count)
		{
			return [];
		}

		var level = groupSequence[depth];
		// SortLast is false for named groups, so placeholder groups such as "(Sem local)" sort
		// after them. Named groups are ordered by label.
		var groups = GroupItems(source, level)
			.OrderBy(x => x.SortLast)
			.ThenBy(x => x.Label, StringComparer.CurrentCultureIgnoreCase)
			.ToList();

		var nodes = new List<StockLevelTreeNode>();

		foreach (var group in groups)
		{
			var node = CreateGroupNode(level, group.Label, group.Items);

			foreach (var child in BuildChildren(group.Items, groupSequence, depth + 1))
			{
				node.Children.Add(child);
			}

			nodes.Add(node);
		}

		return nodes;
	}

	private static List<StockItemGroup> GroupItems(IEnumerable<StockLevel> source, StockGroupingLevel level)
	{
		return level switch
		{
			StockGroupingLevel.Location => source
				.GroupBy(x => x.Location?.Id)
				.Select(g =>
				{
					// Location groups are keyed by id, and the label comes from the group's first
					// record.
					var label = g.First().Location?.Name;
					var item = g.ToList();
					return new StockItemGroup(
						string.IsNullOrWhiteSpace(label) ? "(Sem local)" : label!,
						item,
						string.IsNullOrWhiteSpace(label));
				})
				.ToList(),
			StockGroupingLevel.Lot => source
				.GroupBy(x => x.Lot?.Code)
				.Select(g =>
				{
					// Lot groups are keyed by code, so records whose lots share a code are merged.
					var label = g.First().Lot?.Code;
					var item = g.ToList();
					return new StockItemGroup(
						string.IsNullOrWhiteSpace(label) ? "(Sem lote)" : label!,
						item,
						string.IsNullOrWhiteSpace(label));
				})
				.ToList(),
			StockGroupingLevel.Hu => source
				.GroupBy(x => x.HandlingUnit?.HandlingUnitIdentifier)
				.Select(g =>
				{
					var label = g.First().HandlingUnit?.HandlingUnitIdentifier;
					var item = g.ToList();
					return new StockItemGroup(
						string.IsNullOrWhiteSpace(label) ? "(Sem HU)" : label!,
						item,
						string.IsNullOrWhiteSpace(label));
				})
				.ToList(),
			_ => []
		};
	}

	/// <summary>
	/// Quantity and Available are summed over every record of the product, across all locations,
	/// lots and HUs.
	/// </summary>
	private static StockLevelTreeNode CreateProductNode(string productName, List<StockLevel> items)
	{
		return new StockLevelTreeNode
		{
			Kind = StockNodeKind.Product,
			ProductName = productName,
			UomName = ResolveUomName(items),
			ItemCount = items.Count,
			Quantity = items.Sum(x => x.Quantity),
			Available = items.Sum(x => x.Available),
			IsExpanded = true
		};
	}

	private static StockLevelTreeNode CreateGroupNode(StockGroupingLevel level, string label, List<StockLevel> items)
	{
		var node = new StockLevelTreeNode
		{
			UomName = ResolveUomName(items),
			ItemCount = items.Count,
			Quantity = items.Sum(x => x.Quantity),
			Available = items.Sum(x => x.Available),
			IsExpanded = true
		};

		// Any other level leaves Kind at its default and sets no label.
		switch (level)
		{
			case StockGroupingLevel.Location:
				node.Kind = StockNodeKind.Location;
				node.LocationName = label;
				break;
			case StockGroupingLevel.Lot:
				node.Kind = StockNodeKind.Lot;
				node.LotCode = label;
				break;
			case StockGroupingLevel.Hu:
				node.Kind = StockNodeKind.Hu;
				node.HuCode = label;
				break;
		}

		return node;
	}

	/// <summary>
	/// For example, "kg" and "KG" count as one unit and give "kg". "kg" and "un" give "Múltiplas".
	/// If no record has a unit name, the result is empty.
	/// </summary>
	private static string ResolveUomName(IEnumerable<StockLevel> items)
	{
		var uoms = items
			.Select(x => x.UOM?.Name)
			.Where(x => !string.IsNullOrWhiteSpace(x))
			.Distinct(StringComparer.CurrentCultureIgnoreCase)
			.ToList();

		if (uoms.Count == 0)
		{
			return string.Empty;
		}

		if (uoms.Count == 1)
		{
			return uoms[0]!;
		}

		return "Múltiplas";
	}

	private Product? ShowProductSearchWindow()
	{
		var window = new ProductSearchWindow(null, null)
		{
			Owner = Window
		};

		var dialogResult = window.ShowDialog();
		// ShowDialog returns a nullable bool. Only true yields the chosen product.
		return dialogResult == true ? window.Result : null;
	}

	private InventoryFilter BuildCurrentFilter()
	{
		// Any criterion not set is sent as null. Lot text is trimmed, and whitespace-only text
		// counts as not set.
		return new InventoryFilter
		{
			LocationIds = SelectedLocation?.Id is { } locationId
				? [locationId]
				: null,
			ProductIds = SelectedProduct?.Id is { } productId
				? [productId]
				: null,
			LotCodeSearch = string.IsNullOrWhiteSpace(LotCode) ? null : LotCode.Trim()
		};
	}

	[RelayCommand]
	private async Task PrintListing()
	{
		var dialog = new StockListingPrintDialog();
		// Printing stops if the dialog returns null or leaves no options in Result.
		if (await dialog.ShowDialogSafeAsync() is null || dialog.Result is not { } options)
		{
			return;
		}

		// The printout uses the current filters and grouping toggles, not the cached tree.
		await _stockPrintingService.PrintStockListing(BuildCurrentFilter(), GroupByLocation, GroupByLot, GroupByHu,
			options.Printer, options.ReportFileId, options.NumCopies);
	}
}
