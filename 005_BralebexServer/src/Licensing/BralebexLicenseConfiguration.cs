namespace Bralebex.Server.Licensing;

/// <summary>
/// Values that tie a licence file to the licence issuer's setup.
/// </summary>
internal static class BralebexLicenseConfiguration
{
    /// <summary>
    /// The issuer's id of the annual policy. The real id is not part of this code, so it stays
    /// <see cref="Guid.Empty"/>.
    /// </summary>
    public static readonly Guid AnnualPolicyId = Guid.Empty;
}
