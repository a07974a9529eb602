namespace Evtevel.Reply.Parsers.Common;

public static class ErrorCode
{
    /// <summary>
    /// The value does not match the format of its application identifier (GS1_Error_100).
    /// </summary>
    public const int InvalidFieldFormat = 2100;
}
