/*
 * Holds optional active and offline flags for filtering series; each stays null until set.
 */
using Bralebex.Core.Enums;
using Bralebex.Core.Interfaces;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;

namespace Bralebex.Core.Filters;

public record SeriesFilter : IActivatable, IOfflineCapable
{
    public bool? IsActive { get; set; }

    public bool? IsOffline { get; set; }
}
