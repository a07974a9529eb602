/*
 * Configures a grader's product entries; each must name a grader.
 */
using Bralebex.Core.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Bralebex.Persistence.EFCore.Configurations
{
	internal class EggGraderProductConfiguration : BaseEntityConfiguration<EggGraderProduct>
	{
		public override void Configure(EntityTypeBuilder<EggGraderProduct> builder)
		{
			base.Configure(builder);

			builder.Property(egp => egp.EggGraderId)
				.IsRequired();

			// Deleting a grader product does not cascade to its mappings, although the grader's
			// configuration removes them when the grader itself is deleted.
			builder.HasMany(egp => egp.EggGraderProductMappings)
				.WithOne(egpm => egpm.EggGraderProduct)
				.HasForeignKey(egpm => egpm.EggGraderProductId)
				.OnDelete(DeleteBehavior.NoAction);
		}
	}
}
