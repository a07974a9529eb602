namespace Bralebex.Core.Common;

/// <summary>
/// Outcome of a validation: valid, or not valid with the reason.
/// </summary>
public class ValidationResult
{
    private ValidationResult(bool isValid, string? reason)
    {
        IsValid = isValid;
        Reason = reason;
    }

    public bool IsValid { get; }

    public string? Reason { get; }

    public static ValidationResult Success() => new(true, null);

    public static ValidationResult Fail(string reason) => new(false, reason);
}
