/*
 * Maps OfflineShipmentLineAllocation, a row that ties an offline shipment line to a product, a
 * packaging and two units of measure. Its three decimal amounts are stored as NUMERIC. None of its
 * four outgoing references cascade on delete, and both indexes skip rows whose IsDeleted is not 0.
 */
using Bralebex.Core.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Bralebex.Persistence.EFCore.Configurations
{
    internal class OfflineShipmentLineAllocationConfiguration : BaseEntityConfiguration<OfflineShipmentLineAllocation>
    {
        public override void Configure(EntityTypeBuilder<OfflineShipmentLineAllocation> builder)
        {
            base.Configure(builder);

            // The line, product and unit ids are required. ProductPackagingId and MainUOMId are
            // not marked required here.
            builder.Property(e => e.OfflineShipmentLineId)
                   .IsRequired();

            builder.Property(e => e.ProductId)
                   .IsRequired();

            builder.Property(e => e.UOMId)
                   .IsRequired();

            // Precision 18 with scale 6 allows 12 digits before the point and 6 after, for example
            // 123456789012.123456.
            builder.Property(d => d.UnitsPerPackage)
                   .HasPrecision(18, 6)
                   .HasColumnType("NUMERIC");

            builder.Property(d => d.Quantity)
                   .HasPrecision(18, 6)
                   .HasColumnType("NUMERIC");

            builder.Property(d => d.MainUOMQuantity)
                   .HasPrecision(18, 6)
                   .HasColumnType("NUMERIC");

            builder.HasOne(c => c.Product)
                   .WithMany()
                   .HasForeignKey(c => c.ProductId)
                   .OnDelete(DeleteBehavior.NoAction);

            builder.HasOne(c => c.ProductPackaging)
                   .WithMany()
                   .HasForeignKey(c => c.ProductPackagingId)
                   .OnDelete(DeleteBehavior.NoAction);

            builder.HasOne(c => c.UOM)
                   .WithMany()
                   .HasForeignKey(c => c.UOMId)
                   .OnDelete(DeleteBehavior.NoAction);

            builder.HasOne(c => c.MainUOM)
                   .WithMany()
                   .HasForeignKey(c => c.MainUOMId)
                   .OnDelete(DeleteBehavior.NoAction);

            // Leading with OfflineShipmentLineId lets this index fetch all active allocations of
            // one line, narrowed by product when one is given.
            builder.HasIndex(osla => new { osla.OfflineShipmentLineId, osla.ProductId }, "IX_OfflineShipmentLineAllocations_Active_Line_Product")
                   .HasFilter("IsDeleted = 0");

            // Product comes first, so this index also serves lookups by product alone.
            builder.HasIndex(osla => new { osla.ProductId, osla.ProductPackagingId }, "IX_OfflineShipmentLineAllocations_Active_Product_Packaging")
                   .HasFilter("IsDeleted = 0 AND ProductId IS NOT NULL");
        }
    }
}
