/*
 * Shared contract for entities that place a quantity of a product between origin and destination
 * locations, handling units and lots, with id properties paired to navigation properties.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Core.Interfaces;

public interface IAllocationEntity {
	Guid? DocumentId { get; set; }
	Guid? ProductId { get; set; }
	Guid? ProductPackagingId { get; set; }
	decimal Quantity { get; set; }
	Guid? UOMId { get; set; }
	Guid? OriginLocationId { get; set; }
	Guid? DestinationLocationId { get; set; }
	Guid? LotId { get; set; }
	/// <summary>
	/// The handling-unit and batch ids have no matching navigation properties here, unlike
	/// locations and lots.
	/// </summary>
	Guid? OriginHandlingUnitId { get; set; }
	Guid? DestinationHandlingUnitId { get; set; }
	Guid? OutputLotId { get; set; }
	Guid? ProductionBatchId { get; set; }

	Document? Document { get; set; }
	Location? OriginLocation { get; set; }
	Location? DestinationLocation { get; set; }
	Product? Product { get; set; }
	ProductPackaging? ProductPackaging { get; set; }
	Lot? Lot { get; set; }
	Lot? OutputLot { get; set; }
}
