/*
 * Configures the link rows between a product and an egg size. It makes both keys required and
 * prevents two active rows for the same pair. It indexes the pair in both column orders and ties
 * EggSize in one direction.
 */
using Bralebex.Core.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
namespace Bralebex.Persistence.EFCore.Configurations;

internal class ProductEggSizeMappingConfiguration : BaseEntityConfiguration<ProductEggSizeMapping>
{
    public override void Configure(EntityTypeBuilder<ProductEggSizeMapping> builder)
    {
        base.Configure(builder);

        builder.Property(e => e.ProductId).IsRequired();
        builder.Property(e => e.EggSizeId).IsRequired();

        // This index is unique only among rows with IsDeleted 0, so a deleted mapping does not
        // block re-adding the same product and egg size.
        builder.HasIndex(pesm => new { pesm.ProductId, pesm.EggSizeId }, "UX_ProductEggSizeMappings_Active_Product_EggSize")
            .IsUnique()
            .HasFilter("IsDeleted = 0");

        // The reversed column order serves lookups that start from an egg size.
        builder.HasIndex(pesm => new { pesm.EggSizeId, pesm.ProductId }, "IX_ProductEggSizeMappings_Active_EggSize_Product")
            .HasFilter("IsDeleted = 0");


        builder
            .HasOne(c => c.EggSize)
            .WithMany()
            .HasForeignKey(c => c.EggSizeId)
            .OnDelete(DeleteBehavior.NoAction);
    }
}
