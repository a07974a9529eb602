/*
 * Maps the link rows between a production run supply and a production batch. Both keys are
 * required, and the dirty and cracked quantities are stored as NUMERIC(18,6).
 */
using Bralebex.Core.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Bralebex.Persistence.EFCore.Configurations;

internal class ProductionRunSupplyBatchConfiguration : BaseEntityConfiguration<ProductionRunSupplyBatch>
{
    public override void Configure(EntityTypeBuilder<ProductionRunSupplyBatch> builder)
    {
        base.Configure(builder);

        builder.Property(e => e.ProductionRunSupplyId).IsRequired();
        builder.Property(e => e.ProductionBatchId).IsRequired();

        builder.Property(d => d.DirtyQuantity).HasColumnType("NUMERIC").HasPrecision(18, 6);
        builder.Property(d => d.CrackedQuantity).HasColumnType("NUMERIC").HasPrecision(18, 6);

        // The index is unique only among rows with IsDeleted = 0, so a supply can list a given
        // batch once. Rows with IsDeleted not 0 may repeat the pair.
        builder.HasIndex(prsb => new { prsb.ProductionRunSupplyId, prsb.ProductionBatchId })
            .HasDatabaseName("UX_ProductionRunSupplyBatches_Active_Supply_Batch")
            .HasFilter("IsDeleted = 0")
            .IsUnique();

        // Same pair in reverse order, for finding every supply that uses a given batch.
        builder.HasIndex(prsb => new { prsb.ProductionBatchId, prsb.ProductionRunSupplyId })
            .HasDatabaseName("IX_ProductionRunSupplyBatches_Active_Batch_Supply")
            .HasFilter("IsDeleted = 0");
    }    
}
