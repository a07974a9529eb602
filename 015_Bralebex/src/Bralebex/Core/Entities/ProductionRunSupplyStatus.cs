/*
 * Status lookup for production run supply (active, waiting, finished) with fixed codes and Ids.
 * Code, Name and Color are required, so every object initializer must set all three.
 */
using System;

namespace Bralebex.Core.Entities;

public class ProductionRunSupplyStatus : BaseDbEntity
{
    public const string ActiveCode = "active";
    public const string WaitingCode = "waiting";
    public const string FinishedCode = "finished";

    public static readonly Guid ActiveId = Guid.Parse("43695911-35ec-497d-9bfe-2089bf768ae6");
    public static readonly Guid WaitingId = Guid.Parse("a416461e-0e2a-4ee2-9385-7a1e3de4615f");
    public static readonly Guid FinishedId = Guid.Parse("4eaea7f7-bcbf-474e-a96e-f523bff1bff8");

    public required string Code { get; set; }
    public required string Name { get; set; }
    public required string Color { get; set; }
}
