/*
 * Registers the grader type entity with only the inherited base configuration.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Persistence.EFCore.Configurations
{
	internal class EggGraderTypeConfiguration : BaseEntityConfiguration<EggGraderType>
	{
	}
}
