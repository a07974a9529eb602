/*
 * Document type criteria with two nullable flags: activity and whether the type can be created in
 * the backoffice.
 */
using Bralebex.Core;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using System.ComponentModel.DataAnnotations;

namespace Bralebex.Core.Filters
{
    public class DocumentTypeFilter : BaseEntityFilter
    {
        public bool? IsActive { get; set; }

        public bool? CanBeCreatedInBackoffice { get; set; }
    }
}
