/*
 * Configures production batches: it marks four columns required, links three lookup references
 * that do not cascade on delete, and adds six indexes filtered to rows whose IsDeleted is 0. The
 * series–code index ignores soft-deleted rows, so a deleted batch's code can be reused in its
 * series, while a different series may hold the same code at any time. The two indexes whose
 * filters add IS NOT NULL leave out batches with no packing center or production system.
 */
using Bralebex.Core.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Bralebex.Persistence.EFCore.Configurations
{
	internal class ProductionBatchConfiguration : BaseEntityConfiguration<ProductionBatch>
	{
		public override void Configure(EntityTypeBuilder<ProductionBatch> builder)
		{
			base.Configure(builder);

			builder.Property(x => x.ProductionRunId)
				.IsRequired();

			builder.Property(x => x.ProductionDate)
				.IsRequired();

			builder.Property(x => x.LotSequenceNumber)
				.IsRequired();

			// BatchCode appears in two indexes: one unique within a series and one on the code
			// alone for lookups.
			builder.Property(x => x.BatchCode)
				.IsRequired();

			// Series, production system and packing center are references only, so deleting one of
			// them is not propagated to batches.
			builder.HasOne(c => c.Series)
				.WithMany()
				.HasForeignKey(c => c.SeriesId)
				.OnDelete(DeleteBehavior.NoAction);

			builder.HasOne(c => c.EggProductionSystem)
				.WithMany()
				.HasForeignKey(c => c.EggProductionSystemId)
				.OnDelete(DeleteBehavior.NoAction);

			builder.HasOne(c => c.PackingCenterLocation)
				.WithMany()
				.HasForeignKey(c => c.PackingCenterLocationId)
				.OnDelete(DeleteBehavior.NoAction);

			// Optimize query by production run and date
			builder.HasIndex(pb => new { pb.ProductionRunId, pb.ProductionDate },
					"IX_ProductionBatches_Active_ProductionRun_ProductionDate")
				.HasFilter("IsDeleted = 0");

			// Lot code is unique per series
			builder.HasIndex(pb => new { pb.SeriesId, pb.BatchCode },
					"UX_ProductionBatches_Active_Series_BatchCode")
				.IsUnique()
				.HasFilter("IsDeleted = 0");

			// Query by lot code avoiding scans
			builder.HasIndex(pb => pb.BatchCode,
					"IX_ProductionBatches_Active_BatchCode")
				.HasFilter("IsDeleted = 0");

			// Query by packing center and production date avoiding scans
			builder.HasIndex(pb => new { pb.PackingCenterLocationId, pb.ProductionDate },
					"IX_ProductionBatches_Active_PackingCenter_ProductionDate")
				.HasFilter("IsDeleted = 0 AND PackingCenterLocationId IS NOT NULL");

			// Query by egg production system and production date avoiding scans
			builder.HasIndex(pb => new { pb.EggProductionSystemId, pb.ProductionDate },
					"IX_ProductionBatches_Active_EggProductionSystem_ProductionDate")
				.HasFilter("IsDeleted = 0 AND EggProductionSystemId IS NOT NULL");

			// Composite index for analytics: ProductionDate + SeriesId
			builder.HasIndex(pb => new { pb.ProductionDate, pb.SeriesId },
					"IX_ProductionBatches_Active_ProductionDate_Series")
				.HasFilter("IsDeleted = 0");
		}
	}
}
