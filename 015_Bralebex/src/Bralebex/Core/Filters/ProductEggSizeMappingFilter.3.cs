/*
 * Criteria for product to egg size mappings: a nullable product id and a nullable egg size id.
 */
using Bralebex.Core;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using System.ComponentModel.DataAnnotations;

namespace Bralebex.Core.Filters
{
    public partial class ProductEggSizeMappingFilter : BaseEntityFilter
    {
        public Guid? ProductId { get; set; }

        public Guid? EggSizeId { get; set; }
    }
}
