/*
 * Adds a check-digit test over the whole value to the base element validation. Both IsValid
 * overloads run the base check first and keep any errors it reported, then skip the test for a
 * null or empty value. If Gs1ChecksumIsValid rejects the value, one error built from
 * GS1_Error_009, the value and DataTitle is appended and false is returned whatever the base said;
 * otherwise the base result passes through. The span overload strips trailing NUL padding, the
 * string overload does not.
 */
namespace Evtevel.Reply.Parsers.Gs1Ai.Descriptors
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Text.RegularExpressions;
    using Properties;
    using Evtevel.Reply.Parsers.Common;

    internal class IdentifierWithFinalChecksumDescriptor : ElementDescriptors
    {
        public IdentifierWithFinalChecksumDescriptor(
            string dataTitle,
            string description,
            Regex pattern,
            bool isFixedWidth)
            : base(dataTitle, description, pattern, isFixedWidth)
        {
        }

        public override bool IsValid(ResolvedApplicationIdentifierRef resolvedElement, out IList<ParserException>? validationErrors)
        {
            // The base result is kept so that a passing checksum cannot turn a base failure into
            // success.
            bool isValid = base.IsValid(resolvedElement, out validationErrors);
            Span<char> value = resolvedElement.Value;
            if (value.IsNull() || value.IsEmpty)
            {
                return isValid;
            }

            bool result = ((ReadOnlySpan<char>)value).Gs1ChecksumIsValid();
            if (result)
            {
                return isValid;
            }

            string valueString = value.TrimEnd('\0').ToString();
            string prettyValue = valueString.Length > 0 ? " " + valueString : string.Empty;
            // Points at the last value character after the identifier and a space: identifier "01"
            // with value "12345678901234" gives a 15-character pretty value and 2 + 15 - 1 = 16.
            int errorIndex = prettyValue.Length > 0
                ? resolvedElement.Identifier.TrimEnd('\0').Length + prettyValue.Length - 1
                : 0;
            // The list is created only if the base call left it null, so base errors are never
            // discarded.
            validationErrors ??= new List<ParserException>();
            validationErrors.Add(
                new ParserException(string.Empty, Fnc1ParserErrors.UnableToValidateCheckdigit, string.Format(CultureInfo.CurrentCulture, Resources.GS1_Error_009, prettyValue, DataTitle), true, errorIndex));
            return false;
        }

        public override bool IsValid(ResolvedApplicationIdentifier resolvedElement, out IList<ParserException>? validationErrors)
        {
            bool isValid = base.IsValid(resolvedElement, out validationErrors);
            string? value = resolvedElement.Value;
            if (string.IsNullOrEmpty(value))
            {
                return isValid;
            }

            bool result = value.AsSpan().Gs1ChecksumIsValid();
            if (result)
            {
                return isValid;
            }

            string valueString = value;
            string prettyValue = valueString.Length > 0 ? " " + value : string.Empty;
            // Trimming drops the leading space, so the same example gives 2 + 14 - 1 = 15 here.
            int errorIndex = prettyValue.Length > 0
                ? resolvedElement.Identifier.Trim().Length + prettyValue.Trim().Length - 1
                : 0;
            validationErrors ??= new List<ParserException>();
            validationErrors.Add(
                new ParserException(string.Empty, Fnc1ParserErrors.UnableToValidateCheckdigit, string.Format(CultureInfo.CurrentCulture, Resources.GS1_Error_009, prettyValue, DataTitle), true, errorIndex));
            return false;
        }
    }
}
