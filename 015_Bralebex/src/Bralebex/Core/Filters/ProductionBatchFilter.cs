/*
 * Production batch criteria: id, packing centre and production system lists, a production date and
 * a trade lot code.
 */
using Bralebex.Core;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using System.ComponentModel.DataAnnotations;

namespace Bralebex.Core.Filters
{
    public class ProductionBatchFilter : BaseEntityFilter
    {
        public List<Guid>? Ids { get; set; }

        public List<Guid>? PackingCenterLocationIds { get; set; }

        public List<Guid>? EggProductionSystemIds { get; set; }

        public DateTime? ProductionDate { get; set; }

        /// <summary>
        /// Nullable string, so it starts null rather than empty.
        /// </summary>
        public string? TradeLotCode { get; set; }
    }
}
