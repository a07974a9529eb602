/*
 * Filter criteria for egg graders: type IDs and packing-center location IDs, both starting as
 * empty lists.
 */
using Bralebex.Core.Attributes;

namespace Bralebex.Core.Filters;

[GenerateTypeShape]
public partial class EggGraderFilter
{
    public List<Guid> EggGraderTypeIds { get; set; } = [];
    public List<Guid> PackingCenterLocationIds { get; set; } = [];
}
