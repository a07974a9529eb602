/*
 * Egg grader criteria as two nullable id lists: grader types and packing centre locations.
 */
using Bralebex.Core;

namespace Bralebex.Core.Filters
{
    public class EggGraderFilter : BaseEntityFilter
    {
        public List<Guid>? EggGraderTypeIds { get; set; }

        public List<Guid>? PackingCenterLocationIds { get; set; }
    }
}
