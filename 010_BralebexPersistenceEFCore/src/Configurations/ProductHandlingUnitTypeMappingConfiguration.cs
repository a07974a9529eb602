/*
 * Maps ProductHandlingUnitTypeMapping, which pairs a product with a handling unit type and a
 * quantity in a unit of measure. Only one active row may exist per product and type. References to
 * the unit and the type do not cascade on delete.
 */
using Bralebex.Core.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Bralebex.Persistence.EFCore.Configurations
{
    internal class ProductHandlingUnitTypeMappingConfiguration : BaseEntityConfiguration<ProductHandlingUnitTypeMapping>
    {
        public override void Configure(EntityTypeBuilder<ProductHandlingUnitTypeMapping> builder)
        {
            base.Configure(builder);

            builder.Property(e => e.ProductId)
                   .IsRequired();

            builder.Property(e => e.HandlingUnitTypeId)
                   .IsRequired();

            builder.Property(e => e.UOMId)
                   .IsRequired();

            builder.Property(d => d.Quantity)
                   .HasPrecision(18, 6)
                   .HasColumnType("NUMERIC");

            // The index is unique only among rows with IsDeleted = 0. Product 5 with type 2 may
            // exist once as active, plus any number of copies marked deleted.
            builder.HasIndex(phtm => new { phtm.ProductId, phtm.HandlingUnitTypeId }, "UX_ProductHandlingUnitTypeMappings_Active_Product_HandlingUnitType")
                   .IsUnique()
                   .HasFilter("IsDeleted = 0");

            // It uses the same columns in reverse order, so lookups that start from the handling
            // unit type also have a matching index.
            builder.HasIndex(phtm => new { phtm.HandlingUnitTypeId, phtm.ProductId }, "IX_ProductHandlingUnitTypeMappings_Active_HandlingUnitType_Product")
                   .HasFilter("IsDeleted = 0");

            builder.HasOne(c => c.UOM)
                   .WithMany()
                   .HasForeignKey(c => c.UOMId)
                   .OnDelete(DeleteBehavior.NoAction);

            builder.HasOne(c => c.HandlingUnitType)
                   .WithMany()
                   .HasForeignKey(c => c.HandlingUnitTypeId)
                   .OnDelete(DeleteBehavior.NoAction);
        }
    }
}
