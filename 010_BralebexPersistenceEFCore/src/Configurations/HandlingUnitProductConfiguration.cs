/*
 * Maps HandlingUnitProduct, a product line of a handling unit, with required keys to its unit,
 * product and unit of measure, and fixed-precision quantities. Deletes do not cascade along these
 * links.
 */
using Bralebex.Core.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Bralebex.Persistence.EFCore.Configurations;

internal class HandlingUnitProductConfiguration : BaseEntityConfiguration<HandlingUnitProduct>
{
    public override void Configure(EntityTypeBuilder<HandlingUnitProduct> builder)
	{
		base.Configure(builder);

		builder.Property(l => l.HandlingUnitId).IsRequired();
		builder.Property(l => l.ProductId).IsRequired();
		builder.Property(l => l.UOMId).IsRequired();

		// Precision (18, 6) gives 6 decimal places and 12 integer digits, so the largest value is
		// 999999999999.999999.
		builder.Property(d => d.BaseQuantity).HasColumnType("NUMERIC").HasPrecision(18, 6);
		builder.Property(d => d.Quantity).HasColumnType("NUMERIC").HasPrecision(18, 6);
		builder.Property(d => d.UOMFactor).HasColumnType("NUMERIC").HasPrecision(18, 6);

		builder.HasOne(hup => hup.Product)
			.WithMany()
			.HasForeignKey(hup => hup.ProductId)
			.OnDelete(DeleteBehavior.NoAction);

		builder.HasOne(hup => hup.UOM)
			.WithMany()
			.HasForeignKey(hup => hup.UOMId)
			.OnDelete(DeleteBehavior.NoAction);

		// This index and the next list the same two columns in opposite order, so a lookup can
		// start from either the unit or the product. Neither is unique, so an active unit may hold
		// the same product on more than one row.
		builder.HasIndex(hup => new { hup.HandlingUnitId, hup.ProductId }, "IX_HandlingUnitProducts_Active_HandlingUnit_Product")
			.HasFilter("IsDeleted = 0");

		builder.HasIndex(hup => new { hup.ProductId, hup.HandlingUnitId }, "IX_HandlingUnitProducts_Active_Product_HandlingUnit")
			.HasFilter("IsDeleted = 0");
	}
}
