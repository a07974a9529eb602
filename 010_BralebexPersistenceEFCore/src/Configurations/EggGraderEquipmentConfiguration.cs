/*
 * Configures grader equipment: each row must name a grader, and its consumables are removed by
 * cascade when the equipment row is deleted.
 */
using Bralebex.Core.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Bralebex.Persistence.EFCore.Configurations
{
	internal class EggGraderEquipmentConfiguration : BaseEntityConfiguration<EggGraderEquipment>
	{
		public override void Configure(EntityTypeBuilder<EggGraderEquipment> builder)
		{
			base.Configure(builder);

			builder.Property(p => p.EggGraderId)
				.IsRequired();

			builder.HasMany(c => c.EggGraderEquipmentConsumables)
				.WithOne(c => c.EggGraderEquipment)
				.HasForeignKey(c => c.EggGraderEquipmentId)
				.OnDelete(DeleteBehavior.Cascade);
		}
	}
}
