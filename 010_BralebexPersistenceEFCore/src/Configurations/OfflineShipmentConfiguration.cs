/*
 * Maps OfflineShipment. Lines point back to their shipment through OfflineShipmentId, and the
 * shipment refers to an origin location, a customer, a delivery address and a carrier. Every
 * relation uses NoAction, so no delete spreads between these tables. The named indexes hold only
 * rows with IsDeleted = 0.
 */
using Bralebex.Core.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Bralebex.Persistence.EFCore.Configurations
{
    internal class OfflineShipmentConfiguration : BaseEntityConfiguration<OfflineShipment>
    {
        public override void Configure(EntityTypeBuilder<OfflineShipment> builder)
        {
            base.Configure(builder);

            // These two plain indexes include rows marked deleted, unlike the filtered ones
            // further down.
            builder.HasIndex(e => e.Date);
            builder.HasIndex(e => e.Number);

            // Deleting a shipment that still has lines fails at the foreign key rather than
            // removing those lines.
            builder.HasMany(c => c.OfflineShipmentLines)
                   .WithOne(ag => ag.OfflineShipment)
                   .OnDelete(DeleteBehavior.NoAction)
                   .HasForeignKey(ag => ag.OfflineShipmentId);

            builder.HasOne(c => c.OriginLocation)
                   .WithMany()
                   .HasForeignKey(c => c.OriginLocationId)
                   .OnDelete(DeleteBehavior.NoAction);

            builder.HasOne(c => c.Customer)
                   .WithMany()
                   .HasForeignKey(c => c.CustomerId)
                   .OnDelete(DeleteBehavior.NoAction);

            builder.HasOne(c => c.DeliveryCustomerAddress)
                   .WithMany()
                   .HasForeignKey(c => c.DeliveryCustomerAddressId)
                   .OnDelete(DeleteBehavior.NoAction);

            builder.HasOne(c => c.Carrier)
                   .WithMany()
                   .HasForeignKey(c => c.CarrierId)
                   .OnDelete(DeleteBehavior.NoAction);

            // Id after Date gives a stable order among shipments on the same date. The included
            // Number, CustomerId and OriginLocationId let a date-range query read those columns
            // from the index alone.
            builder.HasIndex(os => new { os.Date, os.Id }, "IX_OfflineShipments_Active_Date")
                   .HasFilter("IsDeleted = 0")
                   .IncludeProperties(os => new { os.Number, os.CustomerId, os.OriginLocationId });

            builder.HasIndex(os => new { os.Number, os.Id }, "IX_OfflineShipments_Active_Number")
                   .HasFilter("IsDeleted = 0");

            builder.HasIndex(os => new { os.CustomerId, os.Date }, "IX_OfflineShipments_Active_Customer_Date")
                   .HasFilter("IsDeleted = 0 AND CustomerId IS NOT NULL");

            builder.HasIndex(os => new { os.OriginLocationId, os.Date }, "IX_OfflineShipments_Active_OriginLocation_Date")
                   .HasFilter("IsDeleted = 0 AND OriginLocationId IS NOT NULL");
        }
    }
}
