/*
 * Maps ProductLocationStockSetting, which holds a minimum stock per product and location. At most
 * one active row may exist per pair, and there are indexes for reading from either side.
 */
using Bralebex.Core.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Bralebex.Persistence.EFCore.Configurations
{
    internal class ProductLocationStockSettingConfiguration : BaseEntityConfiguration<ProductLocationStockSetting>
    {
        public override void Configure(EntityTypeBuilder<ProductLocationStockSetting> builder)
        {
            base.Configure(builder);

            builder.Property(p => p.ProductId)
                   .IsRequired();

            builder.Property(p => p.LocationId)
                   .IsRequired();

            builder.Property(d => d.MinimumStock)
                   .HasPrecision(18, 6)
                   .HasColumnType("NUMERIC");

            builder.HasIndex(plss => new { plss.ProductId, plss.LocationId }, "UX_ProductLocationStockSettings_Active_Product_Location")
                   .IsUnique()
                   .HasFilter("IsDeleted = 0");

            builder.HasIndex(plss => new { plss.LocationId, plss.ProductId }, "IX_ProductLocationStockSettings_Active_Location_Product")
                   .HasFilter("IsDeleted = 0");

            // Only rows with a positive MinimumStock enter this index. A row with 0, a negative
            // value or NULL is absent from it, so queries for products with a minimum set scan
            // fewer entries.
            builder.HasIndex(plss => new { plss.ProductId, plss.MinimumStock }, "IX_ProductLocationStockSettings_Active_Product_MinimumStock")
                   .HasFilter("IsDeleted = 0 AND MinimumStock > 0");

            builder.HasOne(c => c.Location)
                   .WithMany()
                   .HasForeignKey(c => c.LocationId)
                   .OnDelete(DeleteBehavior.NoAction);
        }
    }
}
