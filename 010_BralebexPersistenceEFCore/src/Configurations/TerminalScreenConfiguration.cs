/*
 * Maps TerminalScreen with only the inherited base configuration, adding nothing.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Persistence.EFCore.Configurations;

internal class TerminalScreenConfiguration : BaseEntityConfiguration<TerminalScreen>
{
}
