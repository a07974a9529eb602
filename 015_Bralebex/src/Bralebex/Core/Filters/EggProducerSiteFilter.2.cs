/*
 * Egg producer site criteria: producer type, production system and excluded id lists, a nullable
 * IsActive flag and a supplier criterion.
 */
using Bralebex.Core;
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Enums;
using Bralebex.Core.Filters;
using System.ComponentModel.DataAnnotations;

namespace Bralebex.Core.Filters
{
    public class EggProducerSiteFilter : BaseEntityFilter
    {
        public EggProducerTypeCode? EggProducerTypeCode { get; set; }

        public List<Guid>? EggProductionSystemIds { get; set; }

        public List<Guid>? ExcludedIds { get; set; }

        /// <summary>
        /// A SetFilter&lt;Guid&gt; rather than a plain list, unlike the other id criteria here.
        /// </summary>
        public SetFilter<Guid>? SupplierIdFilter { get; set; }

        public bool? IsActive { get; set; }
    }
}
