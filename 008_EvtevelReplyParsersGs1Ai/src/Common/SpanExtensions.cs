using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Evtevel.Reply.Parsers.Common;

internal static class SpanExtensions
{
    /// <summary>
    /// True for a span that refers to no memory (default), unlike a span that is only empty.
    /// </summary>
    public static bool IsNull(this Span<char> value) =>
        Unsafe.IsNullRef(ref MemoryMarshal.GetReference(value));

    /// <summary>
    /// True for an empty span or one holding only white space.
    /// </summary>
    public static bool IsNullOrWhiteSpace(this ReadOnlySpan<char> value) => value.IsWhiteSpace();

    /// <summary>
    /// Checks the GS1 modulo 10 check digit: the last digit of the value, weighted 3 and 1
    /// alternately from the digit before it leftwards.
    /// </summary>
    public static bool Gs1ChecksumIsValid(this ReadOnlySpan<char> value)
    {
        if (value.Length < 2)
        {
            return false;
        }

        var sum = 0;
        for (var i = value.Length - 2; i >= 0; i--)
        {
            if (!char.IsAsciiDigit(value[i]))
            {
                return false;
            }

            sum += (value[i] - '0') * ((value.Length - i) % 2 == 0 ? 3 : 1);
        }

        var checkDigit = value[^1];
        return char.IsAsciiDigit(checkDigit) && (10 - sum % 10) % 10 == checkDigit - '0';
    }
}
