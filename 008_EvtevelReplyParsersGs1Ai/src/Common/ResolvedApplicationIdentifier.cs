namespace Evtevel.Reply.Parsers.Common;

/// <summary>
/// One element of a GS1 element string: the application identifier, its value and the errors
/// found in it.
/// </summary>
public sealed class ResolvedApplicationIdentifier
{
    public ResolvedApplicationIdentifier(string identifier, string? value)
    {
        Identifier = identifier;
        Value = value;
    }

    public string Identifier { get; }

    public string? Value { get; }

    public IList<ParserException> Exceptions { get; internal set; } = [];
}
