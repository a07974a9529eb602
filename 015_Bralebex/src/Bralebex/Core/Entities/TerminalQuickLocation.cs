/*
 * Links a terminal to a location by nullable ids, with an integer SortOrder.
 */
namespace Bralebex.Core.Entities;
public class TerminalQuickLocation : BaseDbEntity
{
    public Guid? TerminalId { get; set; }
    public Guid? LocationId { get; set; }
    public int SortOrder { get; set; }

    public Location Location { get; set; }
}
