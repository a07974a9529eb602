/*
 * Applies only the shared base entity configuration to HandlingUnitType.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Persistence.EFCore.Configurations;

internal class HandlingUnitTypeConfiguration : BaseEntityConfiguration<HandlingUnitType>
{
}
