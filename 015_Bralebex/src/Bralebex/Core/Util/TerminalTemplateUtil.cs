using Bralebex.Core.Entities;

namespace Bralebex.Core.Util;

public static class TerminalTemplateUtil
{
    /// <summary>
    /// Related entities to load when editing a terminal template: the screens its save syncs.
    /// </summary>
    public static string[] EditIncludes =>
    [
        nameof(TerminalTemplate.TerminalTemplateScreens),
        $"{nameof(TerminalTemplate.TerminalTemplateScreens)}.{nameof(TerminalTemplateScreen.TerminalScreen)}",
    ];
}
