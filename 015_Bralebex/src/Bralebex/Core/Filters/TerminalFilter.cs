/*
 * Terminal criteria: id lists with exclusion counterparts, a terminal type id, a series id and
 * nullable flags for activity and main production terminal.
 */
using Bralebex.Core;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using System.ComponentModel.DataAnnotations;

namespace Bralebex.Core.Filters
{
    public class TerminalFilter : BaseEntityFilter
    {
        public List<Guid>? Ids { get; set; }

        public Guid? TerminalTypeId { get; set; }

        public Guid? SeriesId { get; set; }

        public List<Guid>? ExcludedIds { get; set; }

        public List<Guid>? ExcludedTerminalTypeIds { get; set; }

        public bool? IsActive { get; set; }

        public bool? IsMainProductionTerminal { get; set; }
    }
}
