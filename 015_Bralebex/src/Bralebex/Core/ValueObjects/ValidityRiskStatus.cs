using Bralebex.Core.Enums;

namespace Bralebex.Core.ValueObjects;

/// <summary>
/// Closed catalogue of lot validity risk levels, one per <see cref="ValidityRiskStatusCode"/>,
/// with the number of days before best-before at which each level starts.
/// </summary>
public sealed record ValidityRiskStatus
{
    public static readonly ValidityRiskStatus Ok = new(ValidityRiskStatusCode.Ok, "Válido", int.MaxValue);
    public static readonly ValidityRiskStatus Warning = new(ValidityRiskStatusCode.Warning, "Aviso", 7);
    public static readonly ValidityRiskStatus Critical = new(ValidityRiskStatusCode.Critical, "Crítico", 3);
    public static readonly ValidityRiskStatus Expired = new(ValidityRiskStatusCode.Expired, "Expirado", -1);

    private static readonly List<ValidityRiskStatus> _all = [Ok, Warning, Critical, Expired];

    private ValidityRiskStatus(ValidityRiskStatusCode code, string name, int maxDaysRemaining)
    {
        Code = code;
        Name = name;
        MaxDaysRemaining = maxDaysRemaining;
    }

    public ValidityRiskStatusCode Code { get; }

    public string Name { get; }

    /// <summary>
    /// The level applies when the days remaining are at most this many.
    /// </summary>
    public int MaxDaysRemaining { get; }

    public static List<ValidityRiskStatus> List() => _all;

    /// <summary>
    /// Throws ArgumentException for a code that has no entry.
    /// </summary>
    public static ValidityRiskStatus FromCode(ValidityRiskStatusCode code) =>
        _all.FirstOrDefault(x => x.Code == code)
        ?? throw new ArgumentException($"Invalid code: {code}");

    /// <summary>
    /// The most severe level whose limit the days remaining fall within; a negative count is
    /// expired.
    /// </summary>
    public static ValidityRiskStatus FromDaysRemaining(int daysRemaining) =>
        daysRemaining <= Expired.MaxDaysRemaining ? Expired
        : daysRemaining <= Critical.MaxDaysRemaining ? Critical
        : daysRemaining <= Warning.MaxDaysRemaining ? Warning
        : Ok;
}
