/*
 * Describes one GS1 element by title, description, fixed-width flag and format pattern, and checks
 * a resolved element's value against that pattern. Both IsValid overloads throw on a blank value,
 * return true when there is no pattern or the value matches, and otherwise return false with one
 * InvalidFieldFormat error positioned at the value's last character.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using Evtevel.Reply.Parsers.Common;
using Evtevel.Reply.Parsers.Gs1Ai.Properties;

namespace Evtevel.Reply.Parsers.Gs1Ai.Descriptors;

internal class ElementDescriptors
{
    public ElementDescriptors(string dataTitle, string description, Regex pattern, bool isFixedWidth, Regex? validator = null)
    {
        DataTitle = dataTitle;
        Description = description;
        IsFixedWidth = isFixedWidth;
        Pattern = pattern;
        Validator = validator;
    }

    public string DataTitle { get; }

    public string Description { get; }

    public bool IsFixedWidth { get; }

    public Regex Pattern { get; }

    public Regex? Validator { get; }

    public virtual bool IsValid(ResolvedApplicationIdentifierRef resolvedElement, out IList<ParserException> validationErrors)
    {
        // On success the out list stays null, so callers must null-check it rather than test for
        // an empty list.
        validationErrors = null;

        var value = resolvedElement.Value;
        if (((ReadOnlySpan<char>)value).IsNullOrWhiteSpace())
        {
            throw new ArgumentNullException(nameof(value));
        }

        if (Pattern == null)
        {
            return true;
        }

        // Trailing NUL padding is removed before matching. A value made only of NULs passes the
        // blank check and becomes empty here.
        value = value.TrimEnd((char)0);
        if (Pattern.IsMatch(value))
        {
            return true;
        }

        validationErrors = new List<ParserException>();
        // An empty value gets an empty message and error position 0.
        var valueMessage = value.Length > 0 ? $" {value.ToString()}" : string.Empty;
        // Identifier "10" and value "ABC" give message " ABC" (length 4), so the position is 2 + 4
        // - 1 = 5, the 'C' in "10 ABC".
        var errorPosition = valueMessage.Length > 0 ? resolvedElement.Identifier.TrimEnd((char)0).Length + valueMessage.Length - 1 : 0;
        validationErrors.Add(
            new ParserException(string.Empty, ErrorCode.InvalidFieldFormat, string.Format(CultureInfo.CurrentCulture, Resources.GS1_Error_100, valueMessage), true, errorPosition));
        return false;
    }

    public virtual bool IsValid(ResolvedApplicationIdentifier resolvedElement, out IList<ParserException> validationErrors)
    {
        validationErrors = null;

        var value = resolvedElement.Value;
        if (string.IsNullOrWhiteSpace(value))
        {
            throw new ArgumentNullException(nameof(value));
        }

        if (Pattern == null)
        {
            return true;
        }

        if (Pattern.IsMatch(value))
        {
            return true;
        }

        validationErrors = new List<ParserException>();
        var valueMessage = value.Length > 0 ? $" {value}" : string.Empty;
        // Trimming drops the leading space: "10" and "ABC" give 2 + 3 - 1 = 4, the 'C' in "10ABC".
        var errorPosition = valueMessage.Length > 0 ? resolvedElement.Identifier.Trim().Length + valueMessage.Trim().Length - 1 : 0;
        validationErrors.Add(
            new ParserException(string.Empty, ErrorCode.InvalidFieldFormat, string.Format(CultureInfo.CurrentCulture, Resources.GS1_Error_100, valueMessage), true, errorPosition));
        return false;
    }
}
