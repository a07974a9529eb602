/*
 * Maps offline shipment lines for EF Core. Each line must belong to an offline shipment and can
 * point to an origin document and document line, a product and two units of measure. Quantities
 * are stored as exact decimals, and filtered indexes cover lookups by shipment, product or origin
 * document among rows not soft deleted.
 */
using Bralebex.Core.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Bralebex.Persistence.EFCore.Configurations;

internal class OfflineShipmentLineConfiguration : BaseEntityConfiguration<OfflineShipmentLine>
{
    public override void Configure(EntityTypeBuilder<OfflineShipmentLine> builder)
    {
        base.Configure(builder);

        builder.Property(e => e.OfflineShipmentId).IsRequired();

        // Ordered, shipped and main-unit quantities all use precision 18 and scale 6, i.e. 12
        // whole digits and 6 decimals.
        builder.Property(d => d.OrderedQuantity)
            .HasPrecision(18, 6)
            .HasColumnType("NUMERIC");

        builder.Property(d => d.Quantity)
            .HasPrecision(18, 6)
            .HasColumnType("NUMERIC");

        builder.Property(d => d.MainUOMQuantity)
            .HasPrecision(18, 6)
            .HasColumnType("NUMERIC");

        // Every relationship here uses WithMany() with no collection on the principal, and
        // NoAction, so deleting a referenced row is not cascaded to these lines.
        builder.HasOne<Document>(c => c.OriginDocument)
                .WithMany()
                .HasForeignKey(c => c.OriginDocumentId)
                .OnDelete(DeleteBehavior.NoAction);

        builder.HasOne<DocumentLine>(c => c.OriginDocumentLine)
                .WithMany()
                .HasForeignKey(c => c.OriginDocumentLineId)
                .OnDelete(DeleteBehavior.NoAction);

        builder.HasOne<Product>(c => c.Product)
                .WithMany()
                .HasForeignKey(c => c.ProductId)
                .OnDelete(DeleteBehavior.NoAction);

        // UOM is referenced twice, so each link needs its own foreign key: UOMId for the line's
        // unit, MainUOMId for the main unit.
        builder.HasOne<UOM>(c => c.UOM)
                .WithMany()
                .HasForeignKey(c => c.UOMId)
                .OnDelete(DeleteBehavior.NoAction);

        builder.HasOne<UOM>(c => c.MainUOM)
                .WithMany()
                .HasForeignKey(c => c.MainUOMId)
                .OnDelete(DeleteBehavior.NoAction);

        // Indices for not deleted offline shipment lines
        builder.HasIndex(osl => new { osl.OfflineShipmentId, osl.ProductId }, "IX_OfflineShipmentLines_Active_Shipment_Product")
            .HasFilter("IsDeleted = 0");

        // Product comes first here so lines can be found by product; rows with no ProductId are
        // left out of the index.
        builder.HasIndex(osl => new { osl.ProductId, osl.OfflineShipmentId }, "IX_OfflineShipmentLines_Active_Product_Shipment")
            .HasFilter("IsDeleted = 0 AND ProductId IS NOT NULL");

        // Rows with no origin document are left out, keeping the index limited to lines traced to
        // a document.
        builder.HasIndex(osl => new { osl.OriginDocumentId, osl.OfflineShipmentId }, "IX_OfflineShipmentLines_Active_OriginDocument_Shipment")
            .HasFilter("IsDeleted = 0 AND OriginDocumentId IS NOT NULL");
    }
}
