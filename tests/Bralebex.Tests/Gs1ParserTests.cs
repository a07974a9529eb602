/*
 * Feeds GS1 element strings to Parser.Parse and checks the identifier, value and errors of each
 * element that it reports through the callback.
 */
using Evtevel.Reply.Parsers.Common;
using Evtevel.Reply.Parsers.Gs1Ai;

namespace Bralebex.Tests;

public class Gs1ParserTests
{
    private static List<ResolvedApplicationIdentifier> Parse(string data)
    {
        var elements = new List<ResolvedApplicationIdentifier>();
        Parser.Parse(data, elements.Add);
        return elements;
    }

    [Fact]
    public void Parse_SplitsFixedAndVariableLengthElements()
    {
        // (01) fixed 14 digits, (10) variable ended by GS, (17) fixed date, (21) variable to the end.
        var elements = Parse("]d20109506000134352" + "10ABC123\u001D" + "17251231" + "21SN-42");

        // The leading ]d2 symbology identifier yields no element of its own; only the four data
        // elements are reported.
        Assert.Equal(["01", "10", "17", "21"], elements.Select(e => e.Identifier));
        Assert.Equal(["09506000134352", "ABC123", "251231", "SN-42"], elements.Select(e => e.Value));
        Assert.All(elements, e => Assert.Empty(e.Exceptions));
    }

    [Fact]
    public void Parse_WrongCheckDigit_ReportsFatalCheckDigitError()
    {
        // This is the same GTIN as in the test above with its last digit changed from 2 to 3, so
        // only the check digit is wrong.
        var element = Assert.Single(Parse("0109506000134353"));

        var error = Assert.Single(element.Exceptions);
        Assert.Equal(Fnc1ParserErrors.UnableToValidateCheckdigit, error.ErrorNumber);
        Assert.True(error.IsFatal);
        Assert.Contains("GTIN", error.Message);
    }
}
