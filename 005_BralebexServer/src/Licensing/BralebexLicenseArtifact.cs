/*
 * Holds what one license file states and answers whether it authorizes use at a given moment: the
 * file must already be issued and not yet expired, and the license must be neither suspended nor
 * expired.
 */
using Bralebex.Core;
using Bralebex.Core.Interfaces;
using Bralebex.Persistence.EFCore;
using Bralebex.Server.Services;
using Microsoft.EntityFrameworkCore;
using System.Text.Encodings.Web;
using NSec.Cryptography;
using System;
namespace Bralebex.Server.Licensing;

internal sealed record BralebexLicenseArtifact(
    BralebexLicenseCertificateKind Kind,
    Guid LicenseId,
    string LicenseKey,
    Guid PolicyId,
    DateTimeOffset? LicenseExpiry,
    bool LicenseSuspended,
    bool LicenseStrict,
    DateTimeOffset FileIssued,
    DateTimeOffset? FileExpiry,
    long? FileTtlSeconds,
    string MachineId,
    string MachineFingerprint,
    IReadOnlyDictionary<string, string?> MachineComponents,
    Guid? CustomerGroupId,
    string? CustomerName,
    string? CustomerNif)
{
    public bool IsAnnual => PolicyId == BralebexLicenseConfiguration.AnnualPolicyId;
    /// <summary>
    /// Perpetual only when both the TTL and the file expiry are absent.
    /// </summary>
    public bool IsPerpetualFile => FileTtlSeconds == null && FileExpiry == null;

    /// <summary>
    /// Expiry is exclusive: a file whose expiry equals now is no longer current, and a missing
    /// FileExpiry means no end.
    /// </summary>
    public bool IsFileCurrent(DateTimeOffset now) => FileIssued <= now && (FileExpiry is not { } exp || exp > now);
    public bool IsLicenseCurrent(DateTimeOffset now) => !LicenseSuspended && (LicenseExpiry is not { } exp || exp > now);
    public bool IsAuthorized(DateTimeOffset now) => IsFileCurrent(now) && IsLicenseCurrent(now);

    public DateTimeOffset? GetValidUntil()
    {
        // Gives the earlier of the two expiries, with null meaning unbounded; for example, file
        // expiry at day 10 and license expiry at day 30 gives day 10, and both null gives null.
        if (FileExpiry == null) return LicenseExpiry;
        if (LicenseExpiry == null) return FileExpiry;
        return FileExpiry < LicenseExpiry ? FileExpiry : LicenseExpiry;
    }
}
