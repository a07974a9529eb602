/*
 * Maps the egg grader entity for EF Core, running the base configuration first and then requiring
 * the grader type and packing center keys. Lookup references (type, packing center) and virtual
 * locations are not deleted along with the grader. Laying houses, equipment, products and product
 * mappings are children that the database deletes by cascade when their grader row is deleted.
 */
using Bralebex.Core.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Bralebex.Persistence.EFCore.Configurations
{
	internal class EggGraderConfiguration : BaseEntityConfiguration<EggGrader>
	{
		public override void Configure(EntityTypeBuilder<EggGrader> builder)
		{
			base.Configure(builder);

			builder.Property(p => p.EggGraderTypeId)
				.IsRequired();

			builder.Property(p => p.PackingCenterLocationId)
				.IsRequired();

			builder.HasOne(c => c.EggGraderType)
				.WithMany()
				.HasForeignKey(c => c.EggGraderTypeId)
				.OnDelete(DeleteBehavior.NoAction);

			builder.HasOne(c => c.PackingCenterLocation)
				.WithMany()
				.HasForeignKey(c => c.PackingCenterLocationId)
				.OnDelete(DeleteBehavior.NoAction);

			// WithOne() has no argument, so a virtual location carries the EggGraderId key but has
			// no navigation back to its grader.
			builder.HasMany(c => c.VirtualLocations)
				.WithOne()
				.HasForeignKey(c => c.EggGraderId)
				.OnDelete(DeleteBehavior.NoAction);

			builder.HasMany(c => c.LayingHouses)
				.WithOne(c => c.EggGrader)
				.HasForeignKey(c => c.EggGraderId)
				.OnDelete(DeleteBehavior.Cascade);

			builder.HasMany(c => c.EggGraderEquipments)
				.WithOne(c => c.EggGrader)
				.HasForeignKey(c => c.EggGraderId)
				.OnDelete(DeleteBehavior.Cascade);

			builder.HasMany(c => c.EggGraderProducts)
				.WithOne(c => c.EggGrader)
				.HasForeignKey(c => c.EggGraderId)
				.OnDelete(DeleteBehavior.Cascade);

			builder.HasMany(c => c.EggGraderProductMappings)
				.WithOne(c => c.EggGrader)
				.HasForeignKey(c => c.EggGraderId)
				.OnDelete(DeleteBehavior.Cascade);
		}
	}
}
