namespace Bralebex.Core;

/// <summary>
/// Outcome of an operation: a value on success, the error messages on failure.
/// </summary>
public class Result<T>
{
    private Result(bool ok, T? value, IReadOnlyList<string> errors)
    {
        Ok = ok;
        Value = value;
        Errors = errors;
    }

    public bool Ok { get; }

    public T? Value { get; }

    public IReadOnlyList<string> Errors { get; }

    public static Result<T> Success(T value) => new(true, value, []);

    public static Result<T> Fail(params string[] errors) => new(false, default, errors);

    public string FirstErrorMessage() => Errors.Count > 0 ? Errors[0] : string.Empty;
}
