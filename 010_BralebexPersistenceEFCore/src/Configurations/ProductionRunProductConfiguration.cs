/*
 * Maps the ProductionRunProduct entity for EF Core. The shared base mapping runs first; then the
 * run, product and state keys are made required and three quantities get a fixed decimal size. It
 * also wires six references with NoAction, a cascading child batch collection, and four filtered
 * composite indexes. Because the references use NoAction, the database refuses to delete a
 * referenced document, product, BOM, packaging or state while a row points to it. Deleting a run
 * product removes its ProductionRunProductBatches rows.
 */
using Bralebex.Core.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Bralebex.Persistence.EFCore.Configurations;

internal class ProductionRunProductConfiguration : BaseEntityConfiguration<ProductionRunProduct>
{
    public override void Configure(EntityTypeBuilder<ProductionRunProduct> builder)
    {
        // Runs before the rules below, so the shared mapping is in place first and any later call
        // for the same property takes precedence.
        base.Configure(builder);            

        // IsRequired makes these key columns non-nullable, so the database rejects an insert
        // without a run, product or state.
        builder.Property(e => e.ProductionRunId).IsRequired();
        builder.Property(e => e.ProductId).IsRequired();
        builder.Property(e => e.ProductionStateId).IsRequired();

        builder.Property(e => e.ProductId).IsRequired();
        builder.Property(e => e.ProductionStateId).IsRequired();


        // NUMERIC(18,6) leaves 12 digits before the point: 123456789012.123456 fits, and 2.5 is
        // stored as 2.500000.
        builder.Property(d => d.PlannedQuantity).HasColumnType("NUMERIC").HasPrecision(18, 6);
        builder.Property(d => d.ReportedQuantity).HasColumnType("NUMERIC").HasPrecision(18, 6);
        builder.Property(d => d.Quantity).HasColumnType("NUMERIC").HasPrecision(18, 6);

        // -- Foreign key: Document
        builder.HasOne(e => e.ProductionOrderDocument)
            .WithMany()
            .HasForeignKey(e => e.ProductionOrderDocumentId)
            .OnDelete(DeleteBehavior.NoAction);

        // -- Foreign key: Product
        builder.HasOne(e => e.Product)
            .WithMany()
            .HasForeignKey(e => e.ProductId)
            .OnDelete(DeleteBehavior.NoAction);

        // -- Foreign key: Bom
        builder.HasOne(e => e.BOM)
            .WithMany()
            .HasForeignKey(e => e.BOMId)
            .OnDelete(DeleteBehavior.NoAction);

        // -- Foreign key: ProductPackaging
        builder.HasOne(e => e.ProductPackaging)
            .WithMany()
            .HasForeignKey(e => e.ProductPackagingId)
            .OnDelete(DeleteBehavior.NoAction);

        // -- Foreign key: next ProductPackaging
        builder.HasOne(e => e.NextProductPackaging)
            .WithMany()
            .HasForeignKey(e => e.NextProductPackagingId)
            .OnDelete(DeleteBehavior.NoAction);

        // -- Foreign key: ProductionState
        builder.HasOne(e => e.ProductionState)
            .WithMany()
            .HasForeignKey(e => e.ProductionStateId)
            .OnDelete(DeleteBehavior.NoAction);

        // -- Relationship: child Product Production Run Batches
        builder.HasMany(c => c.ProductionRunProductBatches)
        .WithOne()
            .HasForeignKey(c => c.ProductionRunProductId)
            .OnDelete(DeleteBehavior.Cascade);


        // This index and the next cover the same two columns in opposite order, so lookups can
        // start from either the run or the product. The filter leaves rows whose IsDeleted is not
        // 0 out of both.
        builder.HasIndex(
                prp => new { prp.ProductionRunId, prp.ProductId })
               .HasDatabaseName("IX_ProductionRunProducts_Active_ProductionRun_Product")
               .HasFilter("IsDeleted = 0");

        builder.HasIndex(
            prp => new { prp.ProductId, prp.ProductionRunId })
            .HasDatabaseName("IX_ProductionRunProducts_Active_Product_ProductionRun")
            .HasFilter("IsDeleted = 0");

        // Leads with the state, so finding a run's products in a given state can use this index.
        builder.HasIndex(
            prp => new { prp.ProductionStateId, prp.ProductionRunId })
            .HasDatabaseName("IX_ProductionRunProducts_Active_State_ProductionRun")
            .HasFilter("IsDeleted = 0");

        // The added IS NOT NULL condition keeps rows without a production order document out of
        // the index.
        builder.HasIndex(
            prp => new { prp.ProductionOrderDocumentId, prp.ProductionRunId })
            .HasDatabaseName("IX_ProductionRunProducts_Active_ProductionOrder_ProductionRun")
            .HasFilter("IsDeleted = 0 AND ProductionOrderDocumentId IS NOT NULL");
    }
}
