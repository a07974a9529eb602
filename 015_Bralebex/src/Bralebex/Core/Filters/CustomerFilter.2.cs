/*
 * Customer criteria with two nullable flags, activity and pending orders, each of which can stay
 * unset.
 */
using Bralebex.Core;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using System.ComponentModel.DataAnnotations;

namespace Bralebex.Core.Filters
{
    public class CustomerFilter : BaseEntityFilter
    {
        public bool? IsActive { get; set; }

        public bool? HasPendingOrders { get; set; }
    }
}
