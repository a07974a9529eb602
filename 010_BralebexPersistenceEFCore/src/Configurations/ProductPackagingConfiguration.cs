/*
 * Configures packaging rows for a product. It fixes the quantity precision, makes GTIN unique
 * among active rows that have one, indexes the product lookups, and links the packaging to its
 * unit of measure and its packaging lines. All of these relationships use NoAction deletion.
 */
using Bralebex.Core.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Bralebex.Persistence.EFCore.Configurations;

internal class ProductPackagingConfiguration : BaseEntityConfiguration<ProductPackaging>
{
    public override void Configure(EntityTypeBuilder<ProductPackaging> builder)
    {
        base.Configure(builder);

        builder.Property(p => p.ProductId).IsRequired();

        // Precision 18 with scale 6 leaves up to 12 digits before the decimal point and 6 after
        // it.
        builder.Property(d => d.Quantity)
            .HasPrecision(18, 6)
            .HasColumnType("NUMERIC");
        // The filter drops deleted rows and rows without a GTIN, so many packagings may have no
        // GTIN, and a deleted packaging's GTIN can be reused. ProductId is included so a GTIN
        // lookup can return the owning product from the index alone.
        builder.HasIndex(pp => pp.GTIN, "UX_ProductPackagings_Active_GTIN")
            .IsUnique()
            .HasFilter("IsDeleted = 0 AND GTIN IS NOT NULL") 
            .IncludeProperties(pp => new { pp.ProductId }); 

        // This index is not unique; it serves listing a product's packagings by GTIN, including
        // rows with a null GTIN.
        builder.HasIndex(pp => new { pp.ProductId, pp.GTIN }, "IX_ProductPackagings_Active_Product_GTIN")   
            .HasFilter("IsDeleted = 0"); 

        builder.HasIndex(pp => new { pp.ProductId, pp.UOMId }, "IX_ProductPackagings_Active_Product_UOM")
            .HasFilter("IsDeleted = 0");

        builder
           .HasOne(c => c.UOM)
           .WithMany()
           .HasForeignKey(c => c.UOMId)
           .OnDelete(DeleteBehavior.NoAction);

        builder
            .HasMany(c => c.ProductPackagingLines)
            .WithOne(c => c.ProductPackaging)
            .HasForeignKey(c => c.ProductPackagingId)
            .OnDelete(DeleteBehavior.NoAction);


    }

}
