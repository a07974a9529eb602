/*
 * Location criteria: id and type lists with exclusion counterparts, a parent id and nullable
 * capability and state flags.
 */
using Bralebex.Core;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using System.ComponentModel.DataAnnotations;

namespace Bralebex.Core.Filters
{
    public class LocationFilter : BaseEntityFilter
    {
        public List<Guid>? Ids { get; set; }

        public Guid? ParentId { get; set; }

        public List<Guid>? TypeIds { get; set; }

        public bool? ProducesEggs { get; set; }

        public bool? HasStock { get; set; }

        public bool? CanReceiveEggs { get; set; }

        public bool? CanStoreFinishedProducts { get; set; }

        public bool? CanSupplyProductionComponents { get; set; }

        public bool? IsRoot { get; set; }

        public bool? IsActive { get; set; }

        /// <summary>
        /// Unlike the other flags this starts as false, not null, so a new filter already carries
        /// IsVirtual = false; a caller must set null to leave it unset.
        /// </summary>
        public bool? IsVirtual { get; set; } = false;

        public bool? InEggHouse { get; set; }

        /// <summary>
        /// Exclusion lists mirror Ids and TypeIds above.
        /// </summary>
        public List<Guid>? ExcludedIds { get; set; }

        public List<Guid>? ExcludedTypeIds { get; set; }
    }
}
