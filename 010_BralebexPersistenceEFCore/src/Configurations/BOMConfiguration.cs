using Bralebex.Core.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Bralebex.Persistence.EFCore.Configurations;

/// <summary>
/// The link to the finished product is configured from the product side (Product.BOMs).
/// </summary>
internal class BOMConfiguration : BaseEntityConfiguration<BOM>
{
    public override void Configure(EntityTypeBuilder<BOM> builder)
    {
        base.Configure(builder);

        builder.Property(b => b.Name).IsRequired();
        builder.Property(b => b.ProductId).IsRequired();

        builder.HasIndex(b => new { b.ProductId, b.IsActive }, "IX_BOMs_Active_Product_IsActive")
            .HasFilter("IsDeleted = 0");

        // BOM 1 : N BOMLines (Cascade via EF)
        builder.HasMany(b => b.Lines)
            .WithOne()
            .HasForeignKey(l => l.BOMId)
            .OnDelete(DeleteBehavior.Cascade);
    }
}
