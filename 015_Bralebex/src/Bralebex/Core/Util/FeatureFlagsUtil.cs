/*
 * Holds constant feature switches; AllowMixedHus is fixed false at compile time.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Core.Util;

public static class FeatureFlagsUtil
{
    public const bool AllowMixedHus = false;
}
