/*
 * Configures which egg production systems a grader handles. Its unique index covers only rows
 * whose IsDeleted is 0, so a soft-deleted grader–system pair can be re-added, but the same pair
 * cannot be active twice.
 */
using Bralebex.Core.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Bralebex.Persistence.EFCore.Configurations
{
	internal class EggGraderProductionSystemMappingConfiguration : BaseEntityConfiguration<EggGraderProductionSystemMapping>
	{
		public override void Configure(EntityTypeBuilder<EggGraderProductionSystemMapping> builder)
		{
			base.Configure(builder);

			builder.Property(p => p.EggGraderId)
				.IsRequired();

			builder.Property(p => p.EggProductionSystemId)
				.IsRequired();

			// Deleting a production system is not cascaded to these mappings.
			builder.HasOne(c => c.EggProductionSystem)
				.WithMany()
				.HasForeignKey(c => c.EggProductionSystemId)
				.OnDelete(DeleteBehavior.NoAction);

			// Use partial index on active records only
			builder.HasIndex(egpsm => new { egpsm.EggGraderId, egpsm.EggProductionSystemId },
					"UX_EggGraderProductionSystemMappings_Active_EggGrader_System")
				.IsUnique()
				.HasFilter("IsDeleted = 0");
		}
	}
}
