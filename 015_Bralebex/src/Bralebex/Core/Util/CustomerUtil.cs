using Bralebex.Core.Entities;

namespace Bralebex.Core.Util;

public static class CustomerUtil
{
    /// <summary>
    /// The children that saving a customer syncs, so a customer read with these and saved back
    /// keeps them.
    /// </summary>
    public static string[] EditIncludes =>
    [
        nameof(Customer.CustomerAddresses),
    ];
}
