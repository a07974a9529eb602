using System.Collections.Concurrent;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Evtevel.Reply.Parsers.Common;
using Evtevel.Reply.Parsers.Gs1Ai.Descriptors;
using Evtevel.Reply.Parsers.Gs1Ai.Properties;

namespace Evtevel.Reply.Parsers.Gs1Ai;

/// <summary>
/// Parses a GS1 element string (optionally after a symbology identifier such as "]C1", "]d2" or
/// "]Q3") AI by AI and passes each element, with the errors its descriptor finds, to a callback.
/// Fixed-width values are taken by length; variable ones end at FNC1 (GS, char 29) or the end.
/// </summary>
public static class Parser
{
    private const char GroupSeparator = (char)29;

    private static readonly ConcurrentDictionary<string, Definition?> Definitions = new();

    public static void Parse(string data, Action<ResolvedApplicationIdentifier> resolvedEntity)
    {
        var position = data.StartsWith(']') && data.Length >= 3 ? 3 : 0;
        while (position < data.Length)
        {
            if (data[position] == GroupSeparator)
            {
                position++;
                continue;
            }

            var (identifier, definition) = Resolve(data, position);
            if (definition is null)
            {
                // The rest cannot be split into elements once an identifier is unknown.
                var rest = data[position..];
                resolvedEntity(new ResolvedApplicationIdentifier(string.Empty, rest)
                {
                    Exceptions =
                    [
                        new ParserException(string.Empty, Fnc1ParserErrors.InvalidApplicationIdentifier, string.Format(CultureInfo.CurrentCulture, Resources.GS1_Error_001, " " + rest), true, position)
                    ]
                });
                return;
            }

            position += identifier.Length;
            int end;
            if (definition.Descriptor.IsFixedWidth)
            {
                end = Math.Min(position + definition.Width, data.Length);
            }
            else
            {
                end = data.IndexOf(GroupSeparator, position);
                end = end < 0 ? data.Length : end;
            }

            var element = new ResolvedApplicationIdentifier(identifier, data[position..end]);
            definition.Descriptor.IsValid(element, out var validationErrors);
            element.Exceptions = validationErrors ?? [];
            resolvedEntity(element);
            position = end;
        }
    }

    /// <summary>
    /// Finds the AI (2 to 4 digits) at the position in the AI table of the
    /// Gs1ApplicationIdentifier resources, where a key ending in "n" or "s" stands for the ten
    /// AIs with that last digit.
    /// </summary>
    private static (string Identifier, Definition? Definition) Resolve(string data, int position)
    {
        for (var length = 2; length <= 4 && position + length <= data.Length; length++)
        {
            var identifier = data.Substring(position, length);
            if (!identifier.All(char.IsAsciiDigit))
            {
                break;
            }

            var definition = Definitions.GetOrAdd("ai" + identifier, Load)
                             ?? (length == 4 ? Definitions.GetOrAdd("ai" + identifier[..3] + "n", Load) ?? Definitions.GetOrAdd("ai" + identifier[..3] + "s", Load) : null);
            if (definition is not null)
            {
                return (identifier, definition);
            }
        }

        return (string.Empty, null);
    }

    /// <summary>
    /// Builds a descriptor from a resource entry "data title|description|format". The format
    /// lists components: N digits, X the GS1 character set 82, Y character set 39, Z base64url;
    /// N6 is exactly 6 characters, N..20 up to 20, a component in [ ] is optional. ",csum" on the
    /// first component marks a GS1 check digit and ",couponposoffer" a positive offer file coupon
    /// code.
    /// </summary>
    private static Definition? Load(string key)
    {
        var entry = Gs1ApplicationIdentifier.ResourceManager.GetString(key, Gs1ApplicationIdentifier.Culture);
        if (entry is null)
        {
            return null;
        }

        var fields = entry.Split('|');
        var components = fields[2].Split(' ');
        var pattern = new StringBuilder("^");
        var width = 0;
        var isFixedWidth = true;
        foreach (var component in components)
        {
            var optional = component.StartsWith('[');
            var type = component.Trim('[', ']').Split(',')[0];
            var variable = type.Contains("..");
            var length = int.Parse(type.TrimStart('N', 'X', 'Y', 'Z', '.'), CultureInfo.InvariantCulture);
            var characters = type[0] switch
            {
                'N' => "[0-9]",
                'X' => "[!\"%-?A-Z_a-z]",
                'Y' => "[#\\-/0-9A-Z]",
                _ => "[-0-9A-Z_a-z=]"
            };
            var part = characters + (variable ? $"{{1,{length}}}" : $"{{{length}}}");
            pattern.Append(optional ? $"(?:{part})?" : part);
            width += length;
            isFixedWidth &= !variable && !optional;
        }

        var regex = new Regex(pattern.Append('$').ToString(), RegexOptions.CultureInvariant);
        var checksum = components[0].Contains(",csum");
        ElementDescriptors descriptor = fields[2].Contains(",couponposoffer")
            ? new PositiveOfferFileCouponCodeDescriptor(fields[0], fields[1], regex, isFixedWidth)
            : !checksum
                ? new ElementDescriptors(fields[0], fields[1], regex, isFixedWidth)
                : components.Length == 1
                    ? new IdentifierWithFinalChecksumDescriptor(fields[0], fields[1], regex, isFixedWidth)
                    : components[0].StartsWith("N13")
                        ? new IdentifierWithPos13ChecksumDescriptor(fields[0], fields[1], regex, isFixedWidth)
                        : new IdentifierWithPos14ChecksumDescriptor(fields[0], fields[1], regex, isFixedWidth);
        return new Definition(descriptor, width);
    }

    private sealed record Definition(ElementDescriptors Descriptor, int Width);
}
