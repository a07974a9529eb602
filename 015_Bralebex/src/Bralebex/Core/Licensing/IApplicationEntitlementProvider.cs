/*
 * Defines license types, operating modes and validation health states, plus a provider interface
 * exposing the current ApplicationEntitlement as a read-only property. Description attributes
 * supply display text, which for two license types differs from the member name.
 */
using System.ComponentModel;

namespace Bralebex.Core.Licensing;

public enum BralebexLicenseType
{
    [Description("Annual")]
    Franchise = 0,
    [Description("Prerelease")]
    PreLaunch = 1,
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
    [Description("Check unavailable")]
    CheckUnavailable = 1,
    [Description("Offline grace")]
    OfflineGrace = 2,
    [Description("Offline expired")]
    OfflineExpired = 3,
}
