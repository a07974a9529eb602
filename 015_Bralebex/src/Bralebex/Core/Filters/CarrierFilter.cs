/*
 * Carrier criteria with a single nullable IsActive flag, which can stay unset as well as true or
 * false.
 */
using Bralebex.Core;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using System.ComponentModel.DataAnnotations;

namespace Bralebex.Core.Filters
{
    public class CarrierFilter : BaseEntityFilter
    {
        public bool? IsActive { get; set; }
    }
}
