/*
 * Ascending or descending sort order, with Description text differing from member names.
 */
using System.ComponentModel;

namespace Bralebex.Core.ValueObjects;

public enum SortDirection
{
    [Description("AscendingSort")]
    Ascending = 0,
    [Description("DescendingSort")]
    Descending = 1,
}
