/*
 * Lot criteria: type ids, product, series, packing centre, production date, sequence number and
 * several code texts, each in an exact and a search variant.
 */
using Bralebex.Core;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using System.ComponentModel.DataAnnotations;

namespace Bralebex.Core.Filters
{
    public class LotFilter : BaseEntityFilter
    {
        public List<Guid>? LotTypeIds { get; set; }

        public Guid? ProductId { get; set; }

        public Guid? SeriesId { get; set; }

        public Guid? PackingCenterLocationId { get; set; }

        public DateTime? ProductionDate { get; set; }

        /// <summary>
        /// Has no initializer, so unlike the other strings here it starts null rather than empty.
        /// </summary>
        public string EggProducerCode { get; set; }

        public string Code { get; set; } = string.Empty;

        public string CodeSearch { get; set; } = string.Empty;

        /// <summary>
        /// Nullable long, so it can stay unset.
        /// </summary>
        public long? SequenceNumber { get; set; }

        public string TradeLotCode { get; set; } = string.Empty;

        public string TradeLotCodeSearch { get; set; } = string.Empty;

        public Guid? TradeLotId { get; set; }
    }
}
