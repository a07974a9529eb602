/*
 * Groups units of measure under a name; UOMs stays null until assigned.
 */
namespace Bralebex.Core.Entities;
public class UOMCategory : BaseDbEntity
{
    public string Name { get; set; } = string.Empty;

    public List<UOM> UOMs { get; set; }
}
