/*
 * A series with a Code, a Name and flags for active and offline use.
 */
using Bralebex.Core.Common;

namespace Bralebex.Core.Entities;

public class Series : BaseDbEntity
{
    public bool IsActive { get; set; }
    public bool IsOffline { get; set; }
    
    public string Code { get; set; } = string.Empty;
    public string Name { get; set; }  = string.Empty;
}
