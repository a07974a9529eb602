using Bralebex.Core.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Bralebex.Persistence.EFCore.Configurations;

/// <summary>
/// Maps a run product's share of a production batch, with its labelled boxes. The link to the
/// run product is configured from the run product side.
/// </summary>
internal class ProductionRunProductBatchConfiguration : BaseEntityConfiguration<ProductionRunProductBatch>
{
    public override void Configure(EntityTypeBuilder<ProductionRunProductBatch> builder)
    {
        base.Configure(builder);

        builder.Property(e => e.ProductionRunProductId).IsRequired();
        builder.Property(e => e.ProductionBatchId).IsRequired();

        builder.Property(d => d.Quantity).HasColumnType("NUMERIC").HasPrecision(18, 6);
        builder.Property(d => d.ReportedQuantity).HasColumnType("NUMERIC").HasPrecision(18, 6);

        // NoAction: a production batch still holding run product quantities cannot be deleted.
        builder.HasOne<ProductionBatch>()
            .WithMany()
            .HasForeignKey(e => e.ProductionBatchId)
            .OnDelete(DeleteBehavior.NoAction);

        // -- Relationship: child ProductionRunBoxes (Cascade via EF)
        builder.HasMany(e => e.ProductionRunBoxes)
            .WithOne()
            .HasForeignKey(b => b.ProductionRunProductBatchId)
            .OnDelete(DeleteBehavior.Cascade);

        // Unique only among active rows: a run product can be tied to the same batch again once
        // the earlier link is soft-deleted.
        builder.HasIndex(prpb => new { prpb.ProductionRunProductId, prpb.ProductionBatchId })
            .HasDatabaseName("UX_ProductionRunProductBatches_Active_Product_Batch")
            .HasFilter("IsDeleted = 0")
            .IsUnique();

        builder.HasIndex(prpb => new { prpb.ProductionBatchId, prpb.ProductionRunProductId })
            .HasDatabaseName("IX_ProductionRunProductBatches_Active_Batch_Product")
            .HasFilter("IsDeleted = 0");
    }
}
