/*
 * Defines the egg defect lookup row, with a code and name. It also holds fixed codes and Ids for
 * the dirty and cracked defects, so callers can refer to them directly.
 */
using System;

namespace Bralebex.Core.Entities;

public class EggDefect : BaseDbEntity
{
    public const string DirtyCode = "dirty";
    public const string CrackedCode = "cracked";

    public string Code { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;

    public static readonly Guid DirtyId = Guid.Parse("01d798b5-1f35-4158-aacf-ec229a5bf2e0");
    public static readonly Guid CrackedId = Guid.Parse("527fda19-350b-4a68-a2af-9578a6bbba53");
}
