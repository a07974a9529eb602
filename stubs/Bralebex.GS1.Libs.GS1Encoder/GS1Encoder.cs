// A plain stand-in for Bralebex.GS1.Libs.GS1Encoder, the wrapper of a native GS1 encoder that cannot
// be had here; only the members this project calls. It reads GS1 element strings ("^" stands for
// FNC1), bracketed AI strings and GS1 Digital Link URIs into their application identifiers, gives
// the human-readable text (HRI) and builds the element string from the AIs. It makes no barcode
// images.

namespace Bralebex.GS1.Libs;

public class GS1Encoder
{
    public enum Validation
    {
        invalid_ai_value,
    }

    // Total length (AI and value) of the AIs whose first two digits fix it, from the GS1 General
    // Specifications; every other AI is variable in length and ends at FNC1 or at the end.
    private static readonly Dictionary<string, int> PredefinedLengths = new()
    {
        ["00"] = 20, ["01"] = 16, ["02"] = 16, ["03"] = 16, ["04"] = 18,
        ["11"] = 8, ["12"] = 8, ["13"] = 8, ["14"] = 8, ["15"] = 8, ["16"] = 8, ["17"] = 8, ["18"] = 8, ["19"] = 8,
        ["20"] = 4,
        ["31"] = 10, ["32"] = 10, ["33"] = 10, ["34"] = 10, ["35"] = 10, ["36"] = 10,
        ["41"] = 16,
    };

    private readonly HashSet<Validation> _disabled = [];
    private List<KeyValuePair<string, string>> _ais = [];
    private string _dataStr = string.Empty;

    public void SetValidationEnabled(Validation validation, bool enabled)
    {
        if (enabled)
        {
            _disabled.Remove(validation);
        }
        else
        {
            _disabled.Add(validation);
        }
    }

    /// <summary>
    /// The barcode data: "^" followed by a GS1 element string, a GS1 Digital Link URI, or plain data
    /// (which holds no AIs). Throws <see cref="FormatException"/> when the GS1 data cannot be read.
    /// </summary>
    public string DataStr
    {
        get => _dataStr;
        set
        {
            var ais = value.StartsWith('^') ? ParseElementString(value[1..])
                : value.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || value.StartsWith("https://", StringComparison.OrdinalIgnoreCase) ? ParseDigitalLink(value)
                : [];
            Validate(ais);
            _ais = ais;
            _dataStr = value;
        }
    }

    /// <summary>
    /// The AIs in bracketed form, e.g. "(01)12345678901231(10)ABC". Setting it sets
    /// <see cref="DataStr"/> to the matching element string.
    /// </summary>
    public string AIdataStr
    {
        get => string.Concat(_ais.Select(ai => $"({ai.Key}){ai.Value}"));
        set
        {
            var ais = ParseBracketed(value);
            Validate(ais);
            _ais = ais;
            _dataStr = BuildElementString(ais);
        }
    }

    /// <summary>
    /// One line "(AI) value" for each AI in the data; empty when the data holds no AIs.
    /// </summary>
    public string[] HRI => _ais.Select(ai => $"({ai.Key}) {ai.Value}").ToArray();

    private static string BuildElementString(List<KeyValuePair<string, string>> ais)
    {
        var result = new System.Text.StringBuilder();
        for (var i = 0; i < ais.Count; i++)
        {
            // FNC1 opens the string and ends each variable-length value that something follows.
            if (i == 0 || !HasPredefinedLength(ais[i - 1].Key))
            {
                result.Append('^');
            }
            result.Append(ais[i].Key).Append(ais[i].Value);
        }
        return result.ToString();
    }

    private static bool HasPredefinedLength(string ai) => PredefinedLengths.ContainsKey(ai[..2]);

    /// <summary>
    /// The number of digits of the AI that starts the text: 2, 3 or 4 by its leading digits.
    /// </summary>
    private static int AiLength(string text, int position)
    {
        if (text.Length - position < 2 || !char.IsAsciiDigit(text[position]) || !char.IsAsciiDigit(text[position + 1]))
        {
            throw new FormatException($"No AI at position {position} of '{text}'.");
        }

        var length = text.Substring(position, 2) switch
        {
            var p when p[0] is '0' or '1' or '9' => 2,
            "20" or "21" or "22" or "30" or "37" => 2,
            var p when p[0] == '2' => 3,
            var p when p[0] == '3' => 4,
            "43" => 4,
            var p when p[0] == '4' => 3,
            "71" => 3,
            var p when p[0] is '7' or '8' => 4,
            _ => throw new FormatException($"Unknown AI at position {position} of '{text}'."),
        };

        if (text.Length - position < length || !text.Substring(position, length).All(char.IsAsciiDigit))
        {
            throw new FormatException($"No AI at position {position} of '{text}'.");
        }
        return length;
    }

    private static List<KeyValuePair<string, string>> ParseElementString(string text)
    {
        var ais = new List<KeyValuePair<string, string>>();
        var position = 0;
        while (position < text.Length)
        {
            var aiLength = AiLength(text, position);
            var ai = text.Substring(position, aiLength);
            position += aiLength;

            string value;
            if (PredefinedLengths.TryGetValue(ai[..2], out var total))
            {
                var valueLength = total - aiLength;
                if (text.Length - position < valueLength)
                {
                    throw new FormatException($"AI ({ai}) needs {valueLength} characters.");
                }
                value = text.Substring(position, valueLength);
                position += valueLength;
            }
            else
            {
                var end = text.IndexOf('^', position);
                if (end < 0) end = text.Length;
                value = text[position..end];
                position = end;
            }

            if (value.Length == 0 || value.Contains('^'))
            {
                throw new FormatException($"AI ({ai}) has no value.");
            }
            ais.Add(new(ai, value));

            // An FNC1 after a predefined-length AI is allowed and passed over.
            if (position < text.Length && text[position] == '^')
            {
                position++;
            }
        }
        return ais;
    }

    private static List<KeyValuePair<string, string>> ParseBracketed(string text)
    {
        var ais = new List<KeyValuePair<string, string>>();
        var position = 0;
        while (position < text.Length)
        {
            var close = text[position] == '(' ? text.IndexOf(')', position) : -1;
            if (close < 0)
            {
                throw new FormatException($"Expected '(AI)' at position {position} of '{text}'.");
            }
            var ai = text[(position + 1)..close];
            if (AiLength(ai, 0) != ai.Length)
            {
                throw new FormatException($"Unknown AI ({ai}).");
            }

            var next = text.IndexOf('(', close + 1);
            if (next < 0) next = text.Length;
            var value = text[(close + 1)..next];
            if (value.Length == 0)
            {
                throw new FormatException($"AI ({ai}) has no value.");
            }
            if (PredefinedLengths.TryGetValue(ai[..2], out var total) && value.Length != total - ai.Length)
            {
                throw new FormatException($"AI ({ai}) needs {total - ai.Length} characters.");
            }
            ais.Add(new(ai, value));
            position = next;
        }
        return ais;
    }

    /// <summary>
    /// AIs from the path (pairs of AI and value, from the first numeric segment on) and from the
    /// query (numeric keys) of a GS1 Digital Link URI.
    /// </summary>
    private static List<KeyValuePair<string, string>> ParseDigitalLink(string uri)
    {
        if (!Uri.TryCreate(uri, UriKind.Absolute, out var parsed))
        {
            throw new FormatException($"'{uri}' is not a URI.");
        }

        var ais = new List<KeyValuePair<string, string>>();
        var segments = parsed.AbsolutePath.Split('/', StringSplitOptions.RemoveEmptyEntries);
        var start = Array.FindIndex(segments, IsAi);
        if (start < 0)
        {
            throw new FormatException($"'{uri}' holds no GS1 key.");
        }
        for (var i = start; i < segments.Length; i += 2)
        {
            if (i + 1 >= segments.Length || !IsAi(segments[i]))
            {
                throw new FormatException($"'{uri}' has a path that is not AI/value pairs.");
            }
            ais.Add(new(segments[i], Uri.UnescapeDataString(segments[i + 1])));
        }

        foreach (var pair in parsed.Query.TrimStart('?').Split('&', StringSplitOptions.RemoveEmptyEntries))
        {
            var parts = pair.Split('=', 2);
            if (parts.Length == 2 && IsAi(parts[0]))
            {
                ais.Add(new(parts[0], Uri.UnescapeDataString(parts[1])));
            }
        }
        return ais;

        static bool IsAi(string segment)
        {
            try
            {
                return AiLength(segment, 0) == segment.Length;
            }
            catch (FormatException)
            {
                return false;
            }
        }
    }

    /// <summary>
    /// With <see cref="Validation.invalid_ai_value"/> on, predefined-length values must be digits
    /// and GTINs, SSCCs and GLNs must carry a right check digit.
    /// </summary>
    private void Validate(List<KeyValuePair<string, string>> ais)
    {
        if (_disabled.Contains(Validation.invalid_ai_value))
        {
            return;
        }

        foreach (var (ai, value) in ais)
        {
            if (!HasPredefinedLength(ai))
            {
                continue;
            }
            if (!value.All(char.IsAsciiDigit))
            {
                throw new FormatException($"AI ({ai}) takes digits only.");
            }
            if ((ai is "00" or "01" or "02" || ai.StartsWith("41")) && !CheckDigitIsRight(value))
            {
                throw new FormatException($"AI ({ai}) has a wrong check digit.");
            }
        }
    }

    private static bool CheckDigitIsRight(string digits)
    {
        var sum = 0;
        for (var i = digits.Length - 2; i >= 0; i--)
        {
            var weight = (digits.Length - 2 - i) % 2 == 0 ? 3 : 1;
            sum += (digits[i] - '0') * weight;
        }
        return (10 - sum % 10) % 10 == digits[^1] - '0';
    }
}
