/*
 * Maps the HandlingUnit entity to its table with the EF Core fluent API, on top of the shared base
 * entity settings. It stores the identifier scheme as text. It links each unit to its type,
 * series, pack spec and product lines without cascading deletes. Its indexes cover only rows whose
 * IsDeleted is 0.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Enums;
using Bralebex.Persistence.EFCore.ValueConverters;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Bralebex.Persistence.EFCore.Configurations;

internal class HandlingUnitConfiguration : BaseEntityConfiguration<HandlingUnit>
{
    public override void Configure(EntityTypeBuilder<HandlingUnit> builder)
	{
		// Runs first so the shared base settings are in place before this entity's own mappings
		// are added.
		base.Configure(builder);

		builder.Property(p => p.HandlingUnitTypeId).IsRequired();

		builder.Property(p => p.HandlingUnitIdentifierScheme)
			.HasConversion(new EnumStringConverter<HandlingUnitIdentifierScheme>())
			.IsRequired();

		// Identifiers must be unique only among rows with IsDeleted = 0, so a soft-deleted unit's
		// identifier can appear again on a new active row.
		builder.HasIndex(c => c.HandlingUnitIdentifier)
				.IsUnique()
				.HasFilter("IsDeleted = 0");

		// With NoAction, deleting a referenced type does not cascade to its handling units, and
		// the database refuses the delete while such units still point at it.
		builder.HasOne(c => c.HandlingUnitType)
			.WithMany()
			.HasForeignKey(c => c.HandlingUnitTypeId)
			.OnDelete(DeleteBehavior.NoAction);

		builder.HasOne(c => c.Series)
			.WithMany()
			.HasForeignKey(c => c.SeriesId)
			.OnDelete(DeleteBehavior.NoAction);

		builder.HasOne(c => c.PackSpec)
			.WithMany()
			.HasForeignKey(c => c.PackSpecId)
			.OnDelete(DeleteBehavior.NoAction);

		builder.HasMany(hu => hu.HandlingUnitProducts)
			.WithOne(hup => hup.HandlingUnit)
			.HasForeignKey(hup => hup.HandlingUnitId)
			.OnDelete(DeleteBehavior.NoAction);

		builder.HasIndex(hu => new { hu.SeriesId, hu.HandlingUnitIdentifier }, "IX_HandlingUnits_Active_Series_Identifier")
			.HasFilter("IsDeleted = 0");

		builder.HasIndex(hu => new { hu.HandlingUnitTypeId, hu.HandlingUnitIdentifier }, "IX_HandlingUnits_Active_Type_Identifier")
			.HasFilter("IsDeleted = 0");

		// The extra IS NOT NULL filter leaves units without a pack spec out of this index.
		builder.HasIndex(hu => new { hu.PackSpecId, hu.HandlingUnitIdentifier }, "IX_HandlingUnits_Active_PackSpec_Identifier")
			.HasFilter("IsDeleted = 0 AND PackSpecId IS NOT NULL");
	}
}
