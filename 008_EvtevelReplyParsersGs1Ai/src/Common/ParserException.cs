namespace Evtevel.Reply.Parsers.Common;

/// <summary>
/// An error found while parsing or validating an element. It is reported with the element, not
/// thrown.
/// </summary>
public class ParserException : Exception
{
    public ParserException(string source, int errorNumber, string message, bool isFatal, int position)
        : base(message)
    {
        Source = source;
        ErrorNumber = errorNumber;
        IsFatal = isFatal;
        Position = position;
    }

    public int ErrorNumber { get; }

    /// <summary>
    /// True when the element value cannot be trusted.
    /// </summary>
    public bool IsFatal { get; }

    /// <summary>
    /// Index in the element string where the error was found.
    /// </summary>
    public int Position { get; }
}
