/*
 * Unit of measure criteria: activity, a nullable UomType and excluded ids; it implements
 * IEntityFilter directly, not through BaseEntityFilter.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Enums;
using Bralebex.Core.Filters;


namespace Bralebex.Core.Filters
{
    public class UomFilter : IEntityFilter
    {
        public bool? IsActive { get; set; }

        public UomType? UomType { get; set; }

        public List<Guid>? ExcludedIds { get; set; }
    }
}
