/*
 * Criteria for product to handling unit type mappings: a nullable product id and a nullable
 * handling unit type id.
 */
using Bralebex.Core;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using System.ComponentModel.DataAnnotations;

namespace Bralebex.Core.Filters
{
    public class ProductHandlingUnitTypeMappingFilter : BaseEntityFilter
    {
        public Guid? ProductId { get; set; }

        public Guid? HandlingUnitTypeId { get; set; }
    }
}
