namespace Evtevel.Reply.Parsers.Common;

/// <summary>
/// An element held as spans over the element string.
/// </summary>
public readonly ref struct ResolvedApplicationIdentifierRef
{
    public ResolvedApplicationIdentifierRef(Span<char> identifier, Span<char> value)
    {
        Identifier = identifier;
        Value = value;
    }

    public Span<char> Identifier { get; }

    public Span<char> Value { get; }
}
