/*
 * Configures a consumable used by grader equipment, setting how its usage rate is stored and
 * linking it to a product and unit of measure.
 */
using Bralebex.Core.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Bralebex.Persistence.EFCore.Configurations
{
	internal class EggGraderEquipmentConsumableConfiguration : BaseEntityConfiguration<EggGraderEquipmentConsumable>
	{
		public override void Configure(EntityTypeBuilder<EggGraderEquipmentConsumable> builder)
		{
			base.Configure(builder);

			builder.Property(p => p.EggGraderEquipmentId)
				.IsRequired();

			// Precision 18 with scale 6 keeps six decimal places and up to twelve integer digits,
			// so 0.125 is stored as 0.125000.
			builder.Property(p => p.RatePerThousandEggs)
				.HasPrecision(18, 6)
				.HasColumnType("NUMERIC");

			builder.HasOne(c => c.Product)
				.WithMany()
				.HasForeignKey(c => c.ProductId)
				.OnDelete(DeleteBehavior.NoAction);

			builder.HasOne(c => c.UOM)
				.WithMany()
				.HasForeignKey(c => c.UOMId)
				.OnDelete(DeleteBehavior.NoAction);
		}
	}
}
