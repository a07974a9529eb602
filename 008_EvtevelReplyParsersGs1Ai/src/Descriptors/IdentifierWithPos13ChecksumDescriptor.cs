/*
 * Validates an element whose checksum covers only the first 13 characters, so anything after them
 * is ignored. Each IsValid overload runs the base check first and keeps its errors, then returns
 * the base result untouched when the value is empty or shorter than 13 characters. A failed
 * Gs1ChecksumIsValid on the 13-character prefix appends a GS1_Error_009 error and returns false; a
 * pass returns the base result. The span overload trims trailing NUL padding before building the
 * message.
 */
namespace Evtevel.Reply.Parsers.Gs1Ai.Descriptors
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Text.RegularExpressions;
    using Properties;
    using Evtevel.Reply.Parsers.Common;

    internal class IdentifierWithPos13ChecksumDescriptor : ElementDescriptors
    {
        public IdentifierWithPos13ChecksumDescriptor(
            string dataTitle,
            string description,
            Regex pattern,
            bool isFixedWidth)
            : base(dataTitle, description, pattern, isFixedWidth)
        {
        }

        public override bool IsValid(ResolvedApplicationIdentifierRef resolvedElement, out IList<ParserException>? validationErrors)
        {
            bool isValid = base.IsValid(resolvedElement, out validationErrors);
            Span<char> value = resolvedElement.Value;
            if (value.IsNull() || value.IsEmpty)
            {
                return isValid;
            }

            // A value of 12 characters or fewer cannot hold the checked prefix, so no check-digit
            // error is raised and Slice below cannot go out of range.
            if (value.Length < 13)
            {
                return isValid;
            }

            // For "1234567890123ABC" only "1234567890123" reaches the checksum test.
            bool result = ((ReadOnlySpan<char>)value.Slice(0, 13)).Gs1ChecksumIsValid();
            if (result)
            {
                return isValid;
            }

            string valueString = value.TrimEnd('\0').ToString();
            string prettyValue = valueString.Length > 0 ? " " + valueString : string.Empty;
            // The index spans the whole trimmed value, not just the 13-character prefix:
            // identifier "414" with a 13-character value gives 3 + 14 - 1 = 16.
            int errorIndex = prettyValue.Length > 0
                ? resolvedElement.Identifier.TrimEnd('\0').Length + prettyValue.Length - 1
                : 0;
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

            if (value.Length < 13)
            {
                return isValid;
            }

            // Same prefix rule as the span overload; the length check above keeps Slice in range.
            bool result = value.AsSpan().Slice(0, 13).Gs1ChecksumIsValid();
            if (result)
            {
                return isValid;
            }

            string valueString = value;
            string prettyValue = valueString.Length > 0 ? " " + value : string.Empty;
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
