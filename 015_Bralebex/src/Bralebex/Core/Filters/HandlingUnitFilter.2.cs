/*
 * Handling unit criteria: an identifier, a series id and a label code search text.
 */
using Bralebex.Core;

namespace Bralebex.Core.Filters
{
    public class HandlingUnitFilter : BaseEntityFilter
    {
        /// <summary>
        /// Text criteria start as empty strings, not null.
        /// </summary>
        public string HandlingUnitIdentifier { get; set; } = string.Empty;

        public Guid? SeriesId { get; set; }

        public string LabelCodeSearch { get; set; } = string.Empty;
    }
}
