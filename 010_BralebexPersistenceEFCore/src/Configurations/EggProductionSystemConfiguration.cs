/*
 * Registers the egg production system entity with only the inherited base configuration, adding
 * nothing.
 */
using Bralebex.Core.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Bralebex.Persistence.EFCore.Configurations
{
	internal class EggProductionSystemConfiguration : BaseEntityConfiguration<EggProductionSystem>
	{}
}
