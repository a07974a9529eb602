namespace Evtevel.Reply.Parsers.Common;

public static class Fnc1ParserErrors
{
    /// <summary>
    /// The data does not start with a known application identifier (GS1_Error_001).
    /// </summary>
    public const int InvalidApplicationIdentifier = 2001;

    /// <summary>
    /// The check digit of the value is wrong (GS1_Error_009).
    /// </summary>
    public const int UnableToValidateCheckdigit = 2009;

    /// <summary>
    /// The value is not a positive offer file coupon code (GS1_Error_016).
    /// </summary>
    public const int CouponCodeInvalidFormat = 2016;
}
