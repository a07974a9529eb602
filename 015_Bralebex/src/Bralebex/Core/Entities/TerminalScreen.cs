/*
 * Defines the terminal screen entity along with a fixed catalogue of known screens. Each known
 * screen is given as a constant Guid identifier paired with a camel-case code string. The
 * production screen codes are grouped into a main list and a satellite list, and the two are then
 * joined into one combined list.
 */
using System;
using System.Collections.Generic;

namespace Bralebex.Core.Entities;

public class TerminalScreen : BaseDbEntity {

	/// <summary>
	/// Each known screen pairs a static readonly Guid with a const code, because a Guid cannot be a
	/// compile-time constant; keep the two in step when adding a screen.
	/// </summary>
	public static readonly Guid EggEntryId = new("60FDC67F-8EA9-417C-B0AD-1869F18E2247");
	public const string EggEntryCode = "eggEntry";
	public static readonly Guid EggsReceiptId = new("2921E236-DF13-4E63-8616-FA0445A7EC7E");
	public const string EggsReceiptCode = "eggsReceipt";
	public static readonly Guid EggTransportId = new("8D83AAC4-8D31-4746-B698-82B6DD770813");
	public const string EggTransportCode = "eggTransport";
	public static readonly Guid InternalMovementId = new("C05E3783-2B82-4B9E-979E-3783739D5AE5");
	public const string InternalMovementCode = "internalMovement";
	public static readonly Guid PackingMaterialTransportId = new("56C11C77-BB1D-4123-B881-CB1E1F2FB8BF");
	public const string PackingMaterialTransportCode = "packingMaterialTransport";
	public static readonly Guid ProductionId = new("50E3DFEA-B4C4-4480-A2FF-922A7CB7081D");
	public const string ProductionCode = "production";
	public static readonly Guid ProductionByproductsId = new("AAAEE241-3937-42FB-859C-6A76D7E5E3C1");
	public const string ProductionByproductsCode = "productionByproducts";
	public static readonly Guid ProductionConfirmationId = new("FE306012-55E3-4AA2-85D6-9A72201883DC");
	public const string ProductionConfirmationCode = "productionConfirmation";
	public static readonly Guid ProductionReplenishmentsId = new("C09C06A9-63AA-4B09-A5FE-AB82C2D54ABE");
	public const string ProductionReplenishmentsCode = "productionReplenishments";
	public static readonly Guid QuickMovementId = new("B518279A-0AF1-4A69-B75B-843F325C152A");
	public const string QuickMovementCode = "quickMovement";
	public static readonly Guid ShippingId = new("3D978B09-8712-4455-A60F-33B68A96F170");
	public const string ShippingCode = "shipping";
	public static readonly Guid SupplierReceiptId = new("17D7343B-9D23-4E6E-B00E-E05EAA99549C");
	public const string SupplierReceiptCode = "supplierReceipt";
	public static readonly Guid TransportReceiptId = new("0B18C620-E3F0-4E1A-B309-42EF9F3D77A1");
	public const string TransportReceiptCode = "transportReceipt";

	/// <summary>
	/// Declaring these lists readonly fixes only the reference, so their contents stay shared and
	/// changeable for every caller.
	/// </summary>
	public static readonly List<string> ProductionMainCodes =
		[ProductionCode];
	public static readonly List<string> ProductionSatelliteCodes =
		[
			ProductionByproductsCode,
			ProductionConfirmationCode,
			ProductionReplenishmentsCode
		];
	/// <summary>
	/// The main codes are spread before the satellite codes, giving production,
	/// productionByproducts, productionConfirmation and productionReplenishments. Static
	/// initializers run in textual order, so the two lists above must be declared first, and later
	/// changes to them are not reflected here.
	/// </summary>
	public static readonly List<string> ProductionCodes = [.. ProductionMainCodes, .. ProductionSatelliteCodes];

	public string Name { get; set; } = string.Empty;
	/// <summary>
	/// Like Name, Code defaults to an empty string rather than null.
	/// </summary>
	public string Code { get; set; } = string.Empty;
	/// <summary>
	/// Has no initializer, so a new screen starts inactive (false).
	/// </summary>
	public bool IsActive { get; set; } 

}
