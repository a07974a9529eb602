/*
 * Customer query criteria added to FilterQuery; both flags are nullable, so each can stay unset.
 */
using Bralebex.Core.Filters.Classes;
using PolyType;

namespace Bralebex.Core.Filters;

[GenerateShape]
public partial class CustomerFilter : FilterQuery
{
    public bool? IsActive { get; set; }
    public bool? HasPendingOrders { get; set; }
}
