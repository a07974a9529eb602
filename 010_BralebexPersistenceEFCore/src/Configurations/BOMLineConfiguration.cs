using Bralebex.Core.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Bralebex.Persistence.EFCore.Configurations;

internal class BOMLineConfiguration : BaseEntityConfiguration<BOMLine>
{
    public override void Configure(EntityTypeBuilder<BOMLine> builder)
    {
        base.Configure(builder);

        builder.Property(l => l.BOMId).IsRequired();
        builder.Property(l => l.ProductId).IsRequired();
        builder.Property(l => l.UOMId).IsRequired();

        // Six decimal places, as for the other component quantities.
        builder.Property(l => l.ProductQuantity).HasColumnType("NUMERIC").HasPrecision(18, 6);

        builder.HasIndex(l => new { l.BOMId, l.LineNumber }, "IX_BOMLines_Active_BOM_LineNumber")
            .HasFilter("IsDeleted = 0");

        builder.HasIndex(l => new { l.ProductId, l.BOMId }, "IX_BOMLines_Active_Product_BOM")
            .HasFilter("IsDeleted = 0");

        // NoAction keeps a component product or unit from being deleted while a BOM line uses it.
        builder.HasOne(l => l.Product)
            .WithMany()
            .HasForeignKey(l => l.ProductId)
            .OnDelete(DeleteBehavior.NoAction);

        builder.HasOne(l => l.UOM)
            .WithMany()
            .HasForeignKey(l => l.UOMId)
            .OnDelete(DeleteBehavior.NoAction);
    }
}
