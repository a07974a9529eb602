/*
 * Maps the link rows between documents and production batches for EF Core, storing the linked
 * quantity as an exact decimal. Both key columns are required, and two filtered indexes cover
 * lookups from either side.
 */
using Bralebex.Core.Entities;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore;

namespace Bralebex.Persistence.EFCore.Configurations;

internal class DocumentProductionBatchConfiguration : BaseEntityConfiguration<DocumentProductionBatch>
{
    public override void Configure(EntityTypeBuilder<DocumentProductionBatch> builder)
    {
        base.Configure(builder);

        // Precision 18, scale 6 allows 12 digits before the point and 6 after, e.g.
        // 123456789012.123456.
        builder.Property(d => d.Quantity)
            .HasPrecision(18, 6)
            .HasColumnType("NUMERIC");

        // Index for composite key check with filter for non-deleted records
        builder.HasIndex(dpb => new { dpb.DocumentId, dpb.ProductionBatchId }, 
            "IX_DocumentProductionBatches_Active_Document_ProductionBatch")
            .HasFilter("IsDeleted = 0");

        // Index for not deleted relationships by ProductionBatchId
        builder.HasIndex(dpb => new { dpb.ProductionBatchId, dpb.DocumentId }, 
            "IX_DocumentProductionBatches_Active_ProductionBatch_Document")
            .HasFilter("IsDeleted = 0");

        // Required keeps both foreign key columns non-nullable, so a link row always names both
        // sides.
        builder.Property(e => e.DocumentId).IsRequired();
        builder.Property(e => e.ProductionBatchId).IsRequired();
    }
}
