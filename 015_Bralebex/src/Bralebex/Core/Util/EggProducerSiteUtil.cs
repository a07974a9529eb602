/*
 * Returns a new one-name array naming EggProducerSite.EggProductionSystem for editing.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Core.Util;

public static class EggProducerSiteUtil
{
    public static string[] EditIncludes =>
    [
        nameof(EggProducerSite.EggProductionSystem),
    ];
}
