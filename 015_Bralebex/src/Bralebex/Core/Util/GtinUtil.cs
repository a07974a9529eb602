namespace Bralebex.Core.Util;

/// <summary>
/// GS1 check digits for GTINs and SSCCs.
/// </summary>
public static class GtinUtil
{
    /// <summary>
    /// The GS1 mod-10 check digit of a string of digits: from the rightmost digit leftwards the
    /// digits are weighted 3, 1, 3, 1, ... and the check digit brings the sum to a multiple of 10.
    /// </summary>
    public static int CalculateCheckDigit(string digits)
    {
        var sum = 0;
        var weight = 3;
        for (var i = digits.Length - 1; i >= 0; i--)
        {
            if (!char.IsAsciiDigit(digits[i]))
                throw new ArgumentException($"'{digits}' contém caracteres que não são dígitos.", nameof(digits));

            sum += (digits[i] - '0') * weight;
            weight = weight == 3 ? 1 : 3;
        }

        return (10 - sum % 10) % 10;
    }

    /// <summary>
    /// True for a GTIN-8, -12, -13 or -14 made only of digits whose last digit is the check digit
    /// of the others.
    /// </summary>
    public static bool Validate(string? gtin)
    {
        if (gtin == null || gtin.Length is not (8 or 12 or 13 or 14) || !gtin.All(char.IsAsciiDigit))
            return false;

        return CalculateCheckDigit(gtin[..^1]) == gtin[^1] - '0';
    }
}
