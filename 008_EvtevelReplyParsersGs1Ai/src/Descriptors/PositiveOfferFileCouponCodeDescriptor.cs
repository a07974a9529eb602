/*
 * Checks a coupon code element against a fixed digit layout on top of the base element validation.
 * Both IsValid overloads run the base check first, return its result for a null or empty value,
 * and otherwise match the value against the generated regex. A mismatch appends one
 * CouponCodeInvalidFormat error formatted from GS1_Error_016 and returns false; a match returns
 * the base result. The span overload builds its error through the static BuildParserException, the
 * string overload through a local function, and both pass an empty country as the second format
 * argument.
 */
namespace Evtevel.Reply.Parsers.Gs1Ai.Descriptors
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Text.RegularExpressions;
    using Properties;
    using Evtevel.Reply.Parsers.Common;

    internal partial class PositiveOfferFileCouponCodeDescriptor : ElementDescriptors
    {
        public PositiveOfferFileCouponCodeDescriptor(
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

            // Trailing NUL padding is removed before matching, since the end-anchored pattern
            // would fail on it.
            string valueString = value.TrimEnd('\0').ToString();

            Match match = PositiveOfferFileCouponCodeRegex().Match(valueString);

            // A match returns the base validation result, and any base errors remain in the list.
            if (match.Success)
            {
                return isValid;
            }

            validationErrors ??= new List<ParserException>();
            // The identifier is trimmed the same way so the error index counts only real
            // characters.
            validationErrors.Add(BuildParserException(resolvedElement.Identifier.TrimEnd('\0').ToString(), valueString, Fnc1ParserErrors.CouponCodeInvalidFormat, Resources.GS1_Error_016));
            return false;
        }

        public override bool IsValid(ResolvedApplicationIdentifier resolvedElement, out IList<ParserException>? validationErrors)
        {
            bool isValid = base.IsValid(resolvedElement, out validationErrors);
            string? valueString = resolvedElement.Value;
            if (string.IsNullOrEmpty(valueString))
            {
                return isValid;
            }

            Match match = PositiveOfferFileCouponCodeRegex().Match(valueString);

            if (match.Success)
            {
                return isValid;
            }

            validationErrors ??= new List<ParserException>();
            validationErrors.Add(PreValidationMessage(resolvedElement.Identifier, Fnc1ParserErrors.CouponCodeInvalidFormat, Resources.GS1_Error_016));
            return false;

            // Reads valueString from the enclosing method; trimming drops the leading space, so
            // identifier "8112" with a 22-digit value gives 4 + 22 - 1 = 25.
            ParserException PreValidationMessage(string identifier, int errorNumber, string message, string country = "")
            {
                string prettyValue = valueString.Length > 0 ? " " + valueString : string.Empty;
                int errorIndex = prettyValue.Length > 0
                    ? identifier.Trim().Length + prettyValue.Trim().Length - 1
                    : 0;
                return new ParserException(string.Empty, errorNumber, string.Format(CultureInfo.CurrentCulture, message, prettyValue, country), false, errorIndex);
            }
        }

        /// <summary>
        /// Places the index at the last value character after the identifier and one space:
        /// identifier "8112" with 22 digits gives a 23-character pretty value and 4 + 23 - 1 = 26.
        /// An empty value gives index 0 and an empty pretty value.
        /// </summary>
        internal static ParserException BuildParserException(string identifier, string value, int errorNumber, string message, string country = "")
        {
            string prettyValue = value.Length > 0 ? " " + value : string.Empty;
            int errorIndex = prettyValue.Length > 0
                ? identifier.Length + prettyValue.Length - 1
                : 0;
            return new ParserException(string.Empty, errorNumber, string.Format(CultureInfo.CurrentCulture, message, prettyValue, country), false, errorIndex);
        }

        /// <summary>
        /// Anchored at both ends: the first digit must be 0 or 1, the second 0 to 6, and the
        /// remaining groups together need 19 to 34 more digits, so 21 to 36 digits in all.
        /// </summary>
        [GeneratedRegex("^[01][0-6]\\d{6,12}\\d{6}[0-9]\\d{6,15}$")]
        private static partial Regex PositiveOfferFileCouponCodeRegex();
    }
}
