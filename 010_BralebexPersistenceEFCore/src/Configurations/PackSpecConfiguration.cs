/*
 * EF Core fluent mappings for the pack specification model and the egg lookup entities. Each class
 * extends the shared base entity configuration, and the overriding ones call its Configure before
 * adding their own rules; EggDefect and EggGrade use the base mapping unchanged. A PackSpec owns
 * four child collections, and each level owns its materials, all deleted by cascade with their
 * parent. Weights and quantities are stored as NUMERIC with six decimal places. The IsDeleted flag
 * shapes the filtered indexes and the PackSpecProduct query filter.
 */
using Bralebex.Core.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Bralebex.Persistence.EFCore.Configurations;

internal class EggDefectConfiguration : BaseEntityConfiguration<EggDefect>
{
}

internal class EggGradeConfiguration : BaseEntityConfiguration<EggGrade>
{
}

internal class EggSizeConfiguration : BaseEntityConfiguration<EggSize>
{
    public override void Configure(EntityTypeBuilder<EggSize> builder)
    {
        base.Configure(builder);

        // Precision 18 with scale 6 allows up to 12 digits before the decimal point and 6 after
        // it, so a weight such as 62.500000 keeps its full value.
        builder.Property(d => d.MaxWeight)
            .HasPrecision(18, 6)
            .HasColumnType("NUMERIC");

        builder.Property(d => d.MinWeight)
            .HasPrecision(18, 6)
            .HasColumnType("NUMERIC");
    }
}
internal class PackSpecConfiguration : BaseEntityConfiguration<PackSpec>
{
    public override void Configure(EntityTypeBuilder<PackSpec> builder)
    {
        base.Configure(builder);

        // The filter limits uniqueness to rows with IsDeleted = 0, so a soft-deleted pack spec's
        // Code can be reused by a new active row.
        builder.HasIndex(e => e.Code)
            .IsUnique()
            .HasFilter("IsDeleted = 0");

        // With cascade delete, removing a PackSpec row also removes its rows in this collection
        // and the three below.
        builder.HasMany(ps => ps.PackSpecOperationTypes)
            .WithOne(psp => psp.PackSpec)
            .HasForeignKey(psp => psp.PackSpecId)
            .OnDelete(DeleteBehavior.Cascade);

        builder.HasMany(ps => ps.PackSpecProducts)
            .WithOne(psp => psp.PackSpec)
            .HasForeignKey(psp => psp.PackSpecId)
            .OnDelete(DeleteBehavior.Cascade);

        builder.HasMany(ps => ps.PackSpecLevels)
            .WithOne(psp => psp.PackSpec)
            .HasForeignKey(psp => psp.PackSpecId)
            .OnDelete(DeleteBehavior.Cascade);

        builder.HasMany(ps => ps.PackSpecWarehouses)
            .WithOne(psp => psp.PackSpec)
            .HasForeignKey(psp => psp.PackSpecId)
            .OnDelete(DeleteBehavior.Cascade);
    }
}

internal class PackSpecLevelConfiguration : BaseEntityConfiguration<PackSpecLevel>
{
    public override void Configure(EntityTypeBuilder<PackSpecLevel> builder)
    {
        base.Configure(builder);

        // WithOne() has no navigation argument, so a material has no reference back to its level
        // and is reached only through this collection.
        builder.HasMany(ps => ps.PackSpecMaterials)
            .WithOne()
            .HasForeignKey(psp => psp.PackSpecLevelId)
            .OnDelete(DeleteBehavior.Cascade);
    }
}

internal class PackSpecMaterialConfiguration : BaseEntityConfiguration<PackSpecMaterial>
{
    public override void Configure(EntityTypeBuilder<PackSpecMaterial> builder)
    {
        base.Configure(builder);

        // Stored as the enum name text; rows without a value default to Main.
        builder.Property(psm => psm.PackSpecMaterialType)
            .IsRequired()
            .HasDefaultValue(Core.Enums.PackSpecMaterialType.Main)
            .HasConversion<string>();

        builder.Property(d => d.Quantity)
            .HasPrecision(18, 6)
            .HasColumnType("NUMERIC");

        builder.Property(d => d.QuantityPerLayer)
            .HasPrecision(18, 6)
            .HasColumnType("NUMERIC");

        builder.Property(d => d.SeparatorQuantityPerLayer)
            .HasPrecision(18, 6)
            .HasColumnType("NUMERIC");

        // Cascade delete here means that deleting the referenced product, unit, separator product
        // or separator unit also deletes the materials that point to it.
        builder.HasOne(psm => psm.Product)
            .WithMany()
            .HasForeignKey(psm => psm.ProductId)
            .OnDelete(DeleteBehavior.Cascade);

        builder.HasOne(psm => psm.UOM)
            .WithMany()
            .HasForeignKey(psm => psm.UOMId)
            .OnDelete(DeleteBehavior.Cascade);

        builder.HasOne(psm => psm.SeparatorProduct)
            .WithMany()
            .HasForeignKey(psm => psm.SeparatorProductId)
            .OnDelete(DeleteBehavior.Cascade);

        builder.HasOne(psm => psm.SeparatorUOM)
            .WithMany()
            .HasForeignKey(psm => psm.SeparatorUOMId)
            .OnDelete(DeleteBehavior.Cascade);

    }
}

internal class PackSpecOperationTypeConfiguration : BaseEntityConfiguration<PackSpecOperationType>
{
    public override void Configure(EntityTypeBuilder<PackSpecOperationType> builder)
    {
        base.Configure(builder);

        // Required makes the foreign key non-nullable, so every operation type row must belong to
        // a pack spec.
        builder.Property(psot => psot.PackSpecId)
            .IsRequired();
    }
}

internal class PackSpecProductConfiguration : BaseEntityConfiguration<PackSpecProduct>
{
    public override void Configure(EntityTypeBuilder<PackSpecProduct> builder)
    {
        base.Configure(builder);

        // Rows are hidden when the link itself, its PackSpec or its Product is soft-deleted or
        // missing. The navigation checks become joins in every query on this set, and
        // IgnoreQueryFilters is needed to see the hidden rows.
        builder.HasQueryFilter(e =>
            e.IsDeleted == false &&
            e.PackSpec != null &&
            e.PackSpec.IsDeleted == false &&
            e.Product != null &&
            e.Product.IsDeleted == false
        );

        builder.Property(d => d.Quantity)
            .HasPrecision(18, 6)
            .HasColumnType("NUMERIC");

        builder.Property(d => d.TotalQuantity)
            .HasPrecision(18, 6)
            .HasColumnType("NUMERIC");

        // The two non-unique indexes cover the same columns in opposite order, so lookups can
        // start from either the pack spec or the product. Both indexes skip soft-deleted rows.
        builder.HasIndex(psp => new { psp.PackSpecId, psp.ProductId }, "IX_PackSpecProducts_Active_PackSpec_Product")
            .HasFilter("IsDeleted = 0");

        builder.HasIndex(psp => new { psp.ProductId, psp.PackSpecId }, "IX_PackSpecProducts_Active_Product_PackSpec")
            .HasFilter("IsDeleted = 0");
    }
}
