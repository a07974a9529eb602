/*
 * Offline shipment criteria as two nullable lists: status codes from an enum and origin document
 * ids.
 */
using Bralebex.Core;
using Bralebex.Core.Entities;
using Bralebex.Core.Enums;
using Bralebex.Core.Filters;
using System.ComponentModel.DataAnnotations;

namespace Bralebex.Core.Filters
{
    public class OfflineShipmentFilter : BaseEntityFilter
    {
        public List<OfflineShipmentStatusCode>? OfflineShipmentStatusCodes { get; set; }

        public List<Guid>? OriginDocumentIds { get; set; }
    }
}
