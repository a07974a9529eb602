/*
 * Holds an egg defect as a code and a name.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Core.Entities;

public class EggDefect : BaseEntity
{
    public string Code { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
}
