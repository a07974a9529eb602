/*
 * Supplier criteria: nullable flags for activity, egg supply, producer sites and pending requests,
 * plus a product type id list.
 */
using Bralebex.Core;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using System.ComponentModel.DataAnnotations;

namespace Bralebex.Core.Filters
{
    public class SupplierFilter : BaseEntityFilter
    {
        public bool? IsActive { get; set; }

        public bool? SuppliesEggs { get; set; }

        public List<Guid>? ProductTypeIds { get; set; }

        public bool? HasEggProducerSites { get; set; }

        public bool? HasPendingRequests { get; set; }
    }
}
