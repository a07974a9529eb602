/*
 * Maps PackagingMaterialAllocation. It stores the movement type as text, requires the document,
 * product and unit, and adds three covering indexes over active rows. It also fixes numeric
 * precision for the quantity and factor columns and links products, units and locations without
 * cascading deletes.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Enums;
using Bralebex.Persistence.EFCore.ValueConverters;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Bralebex.Persistence.EFCore.Configurations;

internal class PackagingMaterialAllocationConfiguration : BaseEntityConfiguration<PackagingMaterialAllocation>
{
    public override void Configure(EntityTypeBuilder<PackagingMaterialAllocation> builder)
    {
        base.Configure(builder);

        // HasConversion<string>() without a converter stores the enum member name, so renaming a
        // member stops existing rows from being read back.
        builder.Property(c => c.StockMovementType).HasConversion<string>().IsRequired();
        builder.Property(e => e.DocumentId).IsRequired();
        builder.Property(e => e.ProductId).IsRequired();
        builder.Property(e => e.UOMId).IsRequired();

        // Each index keys on one access path: by document, by product and origin, or by product
        // and destination. Each also includes the quantity and unit columns, so those reads need
        // not touch the table.
        builder.HasIndex(pma => new { pma.DocumentId, pma.StockMovementType, pma.ProductId }, "IX_PMA_Active_Document_MovementType_Product")
            .HasFilter("IsDeleted = 0")
            .IncludeProperties(pma => new { pma.OriginLocationId, pma.DestinationLocationId, pma.Quantity, pma.MainUOMQuantity, pma.MainUOMId, pma.UOMId });

        builder.HasIndex(pma => new { pma.ProductId, pma.OriginLocationId, pma.DocumentId }, "IX_PMA_Active_Product_OriginLocation_Document")
            .HasFilter("IsDeleted = 0 AND ProductId IS NOT NULL AND OriginLocationId IS NOT NULL")
            .IncludeProperties(pma => new { pma.DestinationLocationId, pma.StockMovementType, pma.Quantity, pma.MainUOMQuantity, pma.MainUOMId, pma.UOMId });

        builder.HasIndex(pma => new { pma.ProductId, pma.DestinationLocationId, pma.DocumentId }, "IX_PMA_Active_Product_DestinationLocation_Document")
            .HasFilter("IsDeleted = 0 AND ProductId IS NOT NULL AND DestinationLocationId IS NOT NULL")
            .IncludeProperties(pma => new { pma.OriginLocationId, pma.StockMovementType, pma.Quantity, pma.MainUOMQuantity, pma.MainUOMId, pma.UOMId });

        // NUMERIC(18, 6) keeps six decimal places and up to twelve integer digits. A factor such
        // as 0.001 is therefore stored exactly, which a floating type would not do.
        builder.Property(d => d.BaseQuantity).HasPrecision(18, 6).HasColumnType("NUMERIC");
        builder.Property(d => d.UnitsPerPackage).HasPrecision(18, 6).HasColumnType("NUMERIC");
        builder.Property(d => d.Quantity).HasPrecision(18, 6).HasColumnType("NUMERIC");
        builder.Property(d => d.UOMFactor).HasPrecision(18, 6).HasColumnType("NUMERIC");
        builder.Property(d => d.MainUOMQuantity).HasPrecision(18, 6).HasColumnType("NUMERIC");
        builder.Property(d => d.UOMToMainFactor).HasPrecision(18, 6).HasColumnType("NUMERIC");

        builder.HasOne<Product>(c => c.Product).WithMany().HasForeignKey(c => c.ProductId).OnDelete(DeleteBehavior.NoAction);
        // UOM and MainUOM both point at the UOM table, so each navigation is bound to its own
        // foreign key. OriginLocation and DestinationLocation below follow the same pattern for
        // Location.
        builder.HasOne<UOM>(c => c.UOM).WithMany().HasForeignKey(c => c.UOMId).OnDelete(DeleteBehavior.NoAction);
        builder.HasOne<UOM>(c => c.MainUOM).WithMany().HasForeignKey(c => c.MainUOMId).OnDelete(DeleteBehavior.NoAction);
        builder.HasOne<Location>(c => c.OriginLocation).WithMany().HasForeignKey(c => c.OriginLocationId).OnDelete(DeleteBehavior.NoAction);
        builder.HasOne<Location>(c => c.DestinationLocation).WithMany().HasForeignKey(c => c.DestinationLocationId).OnDelete(DeleteBehavior.NoAction);
    }
}
