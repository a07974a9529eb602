/*
 * Configures which locations act as laying houses for a grader. The filtered unique index lets a
 * soft-deleted grader–location pair be added again, but rejects a second active one.
 */
using Bralebex.Core.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Bralebex.Persistence.EFCore.Configurations
{
	internal class EggGraderLayingHouseConfiguration : BaseEntityConfiguration<EggGraderLayingHouse>
	{
		public override void Configure(EntityTypeBuilder<EggGraderLayingHouse> builder)
		{
			base.Configure(builder);

			builder.Property(e => e.EggGraderId)
				.IsRequired();

			builder.Property(e => e.LocationId)
				.IsRequired();

			// No OnDelete is given, so EF Core's convention applies, which is cascade because
			// LocationId is required.
			builder.HasOne(c => c.Location)
				.WithMany()
				.HasForeignKey(c => c.LocationId);

			// Use partial index on active records only
			builder.HasIndex(e => new { e.EggGraderId, e.LocationId },
					"UX_EggGraderLayingHouses_Active_EggGrader_Location")
				.IsUnique()
				.HasFilter("IsDeleted = 0");

			// This index has the same columns in reverse order and is not unique, so searches that
			// start from a location can use its leading column.
			builder.HasIndex(e => new { e.LocationId, e.EggGraderId },
					"IX_EggGraderLayingHouses_Active_Location_EggGrader")
				.HasFilter("IsDeleted = 0");
		}
	}
}
