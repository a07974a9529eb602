namespace Bralebex.Core.Util;

public static class StringUtil
{
    /// <summary>
    /// The text without its whitespace and without the given extra characters, e.g.
    /// ("2 PT-123", ['-']) gives "2PT123".
    /// </summary>
    public static string RemoveWhitespace(string value, char[] charsToRemove) =>
        new(value.Where(c => !char.IsWhiteSpace(c) && !charsToRemove.Contains(c)).ToArray());
}
