/*
 * Configures the link between a grader product and a product. For example, a soft-deleted pair (7,
 * 12) does not block a new active (7, 12), but a second active (7, 12) is rejected.
 */
using Bralebex.Core.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Bralebex.Persistence.EFCore.Configurations
{
	internal class EggGraderProductMappingConfiguration : BaseEntityConfiguration<EggGraderProductMapping>
	{
		public override void Configure(EntityTypeBuilder<EggGraderProductMapping> builder)
		{
			base.Configure(builder);

			builder.Property(p => p.EggGraderProductId)
				.IsRequired();

			builder.Property(p => p.ProductId)
				.IsRequired();

			// Use partial index on active records only
			builder.HasIndex(egpm => new { egpm.EggGraderProductId, egpm.ProductId },
					"UX_EggGraderProductMappings_Active_EggGraderProduct_Product")
				.IsUnique()
				.HasFilter("IsDeleted = 0");

			// This non-unique index reverses the columns, so searches by ProductId can use its
			// leading column.
			builder.HasIndex(egpm => new { egpm.ProductId, egpm.EggGraderProductId },
					"IX_EggGraderProductMappings_Active_Product_EggGraderProduct")
				.HasFilter("IsDeleted = 0");
		}
	}
}
