/*
 * Egg origin criteria: a nullable producer type enum, one production system id and a list of
 * location ids.
 */
using Bralebex.Core;
using Bralebex.Core.Entities;
using Bralebex.Core.Enums;
using Bralebex.Core.Filters;
using System.ComponentModel.DataAnnotations;

namespace Bralebex.Core.Filters
{
    public class EggOriginFilter : BaseEntityFilter
    {
        /// <summary>
        /// The property shares its enum type's name; C# resolves the type where a type is expected.
        /// </summary>
        public EggProducerTypeCode? EggProducerTypeCode { get; set; }

        public Guid? EggProductionSystemId { get; set; }

        public List<Guid>? LocationIds { get; set; }
    }
}
