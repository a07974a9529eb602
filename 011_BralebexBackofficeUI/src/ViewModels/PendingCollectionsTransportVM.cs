/*
 * Loads the handling units that are waiting for collection transport and lets the user narrow them
 * by origin site, destination warehouse and state. The constructor resolves the services, groups
 * both location lists by parent and starts an initial load: the two location lists first, in
 * parallel, then the items. Each later change to one of the three selections runs
 * RefreshItemsAsync again. That method fetches the full set each time, stores it in AllItems for
 * the totals, and fills Items with the filtered subset on the UI thread.
 */
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Data;
using CommunityToolkit.Mvvm.ComponentModel;
using Bralebex.Core.Entities;
using Bralebex.Core.Enums;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Util;
using Bralebex.Core.ValueObjects;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.UI.Interfaces;
using Bralebex.UI.Wpf.GroupDescriptions;

namespace Bralebex.Backoffice.UI.ViewModels;

public partial class PendingCollectionsTransportVM : ObservableObject
{
	private readonly IDocumentService _documentService;
	private readonly IHandlingUnitService _handlingUnitService;
	private readonly IInventoryService _inventoryService;
	private readonly ILocationService _locationService;
	private readonly IMessageDialogService _messageDialogService;
	private readonly IUIThreadHelper _uiThreadHelper;

	public Window? Window { get; set; }
	public ObservableCollection<Location> OriginLocations { get; }
	public ObservableCollection<Location> DestinationLocations { get; }
	/// <summary>
	/// Only AwaitingTransport and InTransport are offered as state filter choices.
	/// </summary>
	public List<CollectionHandlingUnitState> CollectionHandlingUnitStates { get; }
	
	/// <summary>
	/// Holds the unfiltered set, so the three totals it notifies ignore the selected filters.
	/// </summary>
	[ObservableProperty]
	[NotifyPropertyChangedFor(nameof(PendingCount))]
	[NotifyPropertyChangedFor(nameof(TotalQuantity))]
	[NotifyPropertyChangedFor(nameof(TotalQuantityText))]
	public partial List<CollectionHandlingUnit> AllItems { get; set; }
	public ObservableCollection<CollectionHandlingUnit> Items { get; }

	[ObservableProperty]
	public partial Location? SelectedOriginLocation { get; set; }
	
	[ObservableProperty]
	public partial Location? SelectedDestinationLocation { get; set; }
	
	[ObservableProperty]
	public partial CollectionHandlingUnitStateCode? SelectedCollectionHandlingUnitStateCode { get; set; }
	
	[ObservableProperty]
	public partial CollectionHandlingUnit? SelectedItem { get; set; }
	
	/// <summary>
	/// Counts units whose state code equals the default value of its type.
	/// </summary>
	public int PendingCount => AllItems.Count(x => x.CollectionHandlingUnitStateCode == default);
	public decimal TotalQuantity => AllItems.Sum(x => x.Quantity);
	/// <summary>
	/// Takes the unit from the first item only: a total of 1500 with abbreviation X formats as
	/// "1,500 X" under an English culture, and an empty list gives "0 " with nothing after it.
	/// </summary>
	public string TotalQuantityText => $"{TotalQuantity:N0} {AllItems.FirstOrDefault()?.Uom?.Abbreviation}";

	public PendingCollectionsTransportVM()
	{
		OriginLocations = [];
		DestinationLocations = [];
		CollectionHandlingUnitStates = [		
			CollectionHandlingUnitState.AwaitingTransport,
			CollectionHandlingUnitState.InTransport];

		AllItems = [];
		Items = [];
		
		_documentService = ServiceLocator.GetRequiredService<IDocumentService>();
		_handlingUnitService = ServiceLocator.GetRequiredService<IHandlingUnitService>();
		_inventoryService = ServiceLocator.GetRequiredService<IInventoryService>();
		_locationService = ServiceLocator.GetRequiredService<ILocationService>();
		_messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
		_uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();
		
		// Groups the default view, the one WPF binds to when the collection itself is the source,
		// by each location's Parent entity compared by Id.
		CollectionViewSource.GetDefaultView(OriginLocations).GroupDescriptions
			.Add(new EntityByIdGroupDescription<Location, Location>(l => l.Parent));
		
		CollectionViewSource.GetDefaultView(DestinationLocations).GroupDescriptions
			.Add(new EntityByIdGroupDescription<Location, Location>(l => l.Parent));
		
		// A constructor cannot await, so loading starts without waiting and the lists fill in
		// after construction.
		_ = InitializeAsync();
	}

	partial void OnSelectedOriginLocationChanged(Location? value)
	{
		_ = RefreshItemsAsync();
	}

	partial void OnSelectedDestinationLocationChanged(Location? value)
	{
		_ = RefreshItemsAsync();
	}

	partial void OnSelectedCollectionHandlingUnitStateCodeChanged(CollectionHandlingUnitStateCode? value)
	{
		_ = RefreshItemsAsync();
	}

	private async Task InitializeAsync()
	{
		// Locations must be loaded first, because RefreshItemsAsync swaps each item's origin for
		// the matching instance in OriginLocations.
		await RefreshDataAsync();
		await RefreshItemsAsync();
	}
	
	private async Task RefreshDataAsync()
	{
		// Both loads run concurrently, and each one updates its own collection on the UI thread.
		await Task.WhenAll(
			RefreshOriginLocationsAsync(),
			RefreshDestinationLocationsAsync());
	}

	private async Task RefreshOriginLocationsAsync()
	{
		// Only the Id is kept, since the reload replaces every Location instance; the selection is
		// then found again by Id, or becomes null if it is gone.
		var selectedOriginId = SelectedOriginLocation?.Id;

		var filter = new LocationFilter()
		{
			TypeIds = [LocationType.EggProductionSiteId]
		};

		// Requests the Parent relation, which the grouping set up in the constructor reads.
		var locations = await _locationService.GetAllAsync(null, filter, ["Parent"]);

		await _uiThreadHelper.RunOnUIThreadAsync(() =>
		{
			OriginLocations.Clear();
			
			foreach (var location in locations)
				OriginLocations.Add(location);

			// When the generated setter sees a different value, this assignment also runs
			// OnSelectedOriginLocationChanged and so another item refresh.
			SelectedOriginLocation = selectedOriginId is { } originId 
				? OriginLocations.FirstOrDefault(x =>  x.Id == originId)
				: null;
		});
	}

	private async Task RefreshDestinationLocationsAsync()
	{
		var selectedDestinationId = SelectedDestinationLocation?.Id;
	
		var filter = new LocationFilter()
		{
			TypeIds = [LocationType.WarehouseId]
		};

		var locations = await _locationService.GetAllAsync(null, filter, ["Parent"]);
		
		await _uiThreadHelper.RunOnUIThreadAsync(() =>
		{
			DestinationLocations.Clear();
			
			foreach (var location in locations)
				DestinationLocations.Add(location);
			
			SelectedDestinationLocation = selectedDestinationId is { } destinationId 
				? DestinationLocations.FirstOrDefault(x => x.Id == destinationId)
				: null;
		});
	}

	private async Task RefreshItemsAsync()
	{
		// Fetches again on every filter change, not only on the first load.
		var pendingCollectionHandlingUnits = await HandlingUnitUtil.GetPendingCollectionHandlingUnitsAsync(
				_documentService, _handlingUnitService, _inventoryService, _locationService);
		
		AllItems = pendingCollectionHandlingUnits.ToList();
		
		// The filters apply one after another and compare by Id; when an origin is selected, items
		// with no origin are dropped.
		if (SelectedOriginLocation is not null)
			pendingCollectionHandlingUnits = pendingCollectionHandlingUnits.Where(
				i => i.OriginLocation?.Id == SelectedOriginLocation.Id).ToList();
		
		if (SelectedDestinationLocation is not null)
			pendingCollectionHandlingUnits = pendingCollectionHandlingUnits.Where(
				i => i.DestinationLocation?.Id == SelectedDestinationLocation.Id).ToList();

		if (SelectedCollectionHandlingUnitStateCode is {} stateCode)
			pendingCollectionHandlingUnits = pendingCollectionHandlingUnits.Where(
				i => i.CollectionHandlingUnitStateCode == stateCode).ToList();		
		
		await _uiThreadHelper.RunOnUIThreadAsync(() =>
		{
			Items.Clear();

			foreach (var item in pendingCollectionHandlingUnits)
			{
				// Points the item at the same object that OriginLocations holds; if no location in
				// that list has the Id, the item's origin becomes null.
				if (item.OriginLocation?.Id is { } originId)
					item.OriginLocation = OriginLocations.FirstOrDefault(x => x.Id == item.OriginLocation.Id);
				
				Items.Add(item);
			}
		});
	}
}
