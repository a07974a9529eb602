/*
 * Criteria for documents: id lists, single ids for type, series, origin and destination locations,
 * supplier, customer, grader and production run, plus several nullable dates. Every member is
 * nullable, so a fresh filter sets nothing.
 */
using Bralebex.Core;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using System.ComponentModel.DataAnnotations;

namespace Bralebex.Core.Filters
{
    public partial class DocumentFilter : BaseEntityFilter
    {
        public List<Guid>? Ids { get; set; }

        public Guid? DocumentTypeId { get; set; }

        /// <summary>
        /// Two status lists, one to include and one to exclude.
        /// </summary>
        public List<Guid>? DocumentStatusIds { get; set; }

        public List<Guid>? ExcludedDocumentStatusIds { get; set; }

        public Guid? SeriesId { get; set; }

        public Guid? OriginLocationId { get; set; }

        public Guid? DestinationLocationId { get; set; }

        public Guid? SupplierId { get; set; }

        public Guid? CustomerId { get; set; }

        public Guid? EggGraderId { get; set; }

        public Guid? ProductionRunId { get; set; }

        public DateTime? Date { get; set; }

        /// <summary>
        /// Date and MaxDate are separate values, as are the two promised delivery dates below.
        /// </summary>
        public DateTime? MaxDate { get; set; }

        public DateTime? ShipmentDate { get; set; }

        public DateTime? MinPromisedDeliveryDate { get; set; }

        public DateTime? PromisedDeliveryDate { get; set; }

        public List<Guid>? OriginDocumentIds { get; set; }
    }
}
