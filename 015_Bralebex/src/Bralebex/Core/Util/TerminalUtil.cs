using Bralebex.Core.Entities;

namespace Bralebex.Core.Util;

public static class TerminalUtil
{
    /// <summary>
    /// Related entities to load when editing a terminal's settings, with both child collections
    /// its save syncs (document rules and quick locations).
    /// </summary>
    public static string[] EditIncludes =>
    [
        nameof(Terminal.Location),
        nameof(Terminal.Series),
        nameof(Terminal.EggGrader),
        nameof(Terminal.ComponentLocation),
        nameof(Terminal.FinishedProductLocation),
        nameof(Terminal.TerminalTemplate),
        $"{nameof(Terminal.TerminalTemplate)}.{nameof(TerminalTemplate.TerminalTemplateScreens)}",
        $"{nameof(Terminal.TerminalTemplate)}.{nameof(TerminalTemplate.TerminalTemplateScreens)}.{nameof(TerminalTemplateScreen.TerminalScreen)}",
        nameof(Terminal.TerminalDocumentTemplateRules),
        $"{nameof(Terminal.TerminalDocumentTemplateRules)}.{nameof(TerminalDocumentTemplateRule.DocumentType)}",
        nameof(Terminal.TerminalQuickLocations),
        $"{nameof(Terminal.TerminalQuickLocations)}.{nameof(TerminalQuickLocation.Location)}",
    ];

    /// <summary>
    /// Related entities the scan terminal (PDA) needs: its type, location, series and document
    /// print rules.
    /// </summary>
    public static string[] PdaIncludes =>
    [
        nameof(Terminal.TerminalType),
        nameof(Terminal.Location),
        nameof(Terminal.Series),
        nameof(Terminal.TerminalDocumentTemplateRules),
    ];

    /// <summary>
    /// Related entities for quick movements: the series and the quick destination locations.
    /// </summary>
    public static string[] QuickMovementIncludes =>
    [
        nameof(Terminal.Series),
        nameof(Terminal.Location),
        nameof(Terminal.TerminalQuickLocations),
        $"{nameof(Terminal.TerminalQuickLocations)}.{nameof(TerminalQuickLocation.Location)}",
    ];
}
