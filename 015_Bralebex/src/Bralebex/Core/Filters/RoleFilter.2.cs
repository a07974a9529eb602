/*
 * Role criteria with a single nullable IsActive flag that can stay unset.
 */
using Bralebex.Core;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using System.ComponentModel.DataAnnotations;

namespace Bralebex.Core.Filters
{
    public class RoleFilter : BaseEntityFilter
    {
        public bool? IsActive { get; set; }
    }
}
