using System.ComponentModel;

namespace Bralebex.Core.Licensing;

public enum BralebexLicenseType
{
    /// <summary>
    /// Explicit values keep stored or serialized numbers stable if members are reordered.
    /// </summary>
    [Description("Annual")]
    Annual = 0,
    [Description("Prerelease")]
    Prerelease = 1,
    [Description("Development")]
    Development = 2,
}

public interface IApplicationEntitlementProvider
{
    ApplicationEntitlement CurrentEntitlement { get; }
}

public enum LicenseOperatingMode
{
    Normal = 0,
    Grace = 1,
    ReadOnly = 2,
}

public enum LicenseValidationHealth
{
    [Description("Healthy")]
    Healthy = 0,
    [Description("Warning")]
    Warning = 1,
    [Description("Critical")]
    Critical = 2,
    [Description("Unavailable")]
    Unavailable = 3,
}
