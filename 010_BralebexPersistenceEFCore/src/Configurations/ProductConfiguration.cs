/*
 * Maps the Product entity onto the Products table for Entity Framework Core: after the base setup
 * it marks required columns and defaults, adds filtered indexes, converts the five requirement
 * properties and wires each relationship. Configure runs while the model is built. The index
 * filters are raw SQL text, so they only work while the column names they mention match the
 * database. All relationships here are given DeleteBehavior.NoAction, so the database foreign keys
 * are not created with cascading deletes.
 */
using Bralebex.Core.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
namespace Bralebex.Persistence.EFCore.Configurations;
using Bralebex.Core.Enums;
using Bralebex.Persistence.EFCore.ValueConverters;

internal class ProductConfiguration : BaseEntityConfiguration<Product>
{
    /// <summary>
    /// Shared SQL filter: an index using it holds only rows whose IsDeleted column is 0, so deleted
    /// rows add no entries to it.
    /// </summary>
    private const string Active = "IsDeleted = 0";

    public override void Configure(EntityTypeBuilder<Product> builder)
    {
        // The base setup runs first, so any setting made below wins over the same setting made in
        // the base.
        base.Configure(builder);

        builder.ToTable("Products");

        builder.Property(p => p.ProductTypeId).IsRequired();
        builder.Property(p => p.UOMId).IsRequired();
        builder.Property(p => p.StockTrackingTypeId).IsRequired();
        // These are database defaults: a new row gets true in these columns when the insert does
        // not supply a value.
        builder.Property(p => p.CanBePurchased).HasDefaultValue(true);
        builder.Property(p => p.CanBeSold).HasDefaultValue(true);
        builder.Property(x => x.Reference).HasMaxLength(100);

        // Reads the name set by ToTable above, so the index name becomes
        // IX_Products_Active_Reference; nameof(Product) is used only when no table name resolves.
        var tableName  = builder.Metadata.GetTableName() ?? nameof(Product);

        builder.HasIndex(e => e.Reference, $"IX_{tableName}_Active_Reference")
            .HasFilter(Active);

        // The key starts with ProductTypeId and ends with Id, and the other foreign keys are
        // included columns, so queries filtered by product type can read those keys from the index
        // alone; the next two indexes repeat this for EggDefectId and OperationalUOMId.
        builder.HasIndex(x => new { x.ProductTypeId, x.Id }, "IX_Products_Active_ProductType")
            .HasFilter(Active)
            .IncludeProperties(x => new { x.UOMId, x.EggDefectId, x.OperationalUOMId });

        builder.HasIndex(x => new { x.EggDefectId, x.Id }, "IX_Products_Active_EggDefect")
            .HasFilter(Active)
            .IncludeProperties(x => new { x.UOMId, x.ProductTypeId, x.OperationalUOMId });

        builder.HasIndex(x => new { x.OperationalUOMId, x.Id }, "IX_Products_Active_OperationalUOM")
            .HasFilter(Active)
            .IncludeProperties(x => new { x.UOMId, x.ProductTypeId, x.EggDefectId });

        // This filter also skips rows with a null GTIN; the index is not unique, so two active
        // products may share a GTIN.
        builder.HasIndex(p => p.GTIN, "IX_Products_Active_GTIN")
            .HasFilter("IsDeleted = 0 AND GTIN IS NOT NULL");

        // Each of these three pairs a flag with Reference, so a list filtered on that flag can be
        // read in Reference order from the index.
        builder.HasIndex(p => new { p.IsActive, p.Reference }, "IX_Products_Active_IsActive_Reference")
            .HasFilter(Active);

        builder.HasIndex(p => new { p.CanBePurchased, p.Reference }, "IX_Products_Active_CanBePurchased_Reference")
            .HasFilter(Active);

        builder.HasIndex(p => new { p.CanBeSold, p.Reference }, "IX_Products_Active_CanBeSold_Reference")
            .HasFilter(Active);

        // Each of the next four indexes keys on one foreign key plus Id, leaves rows with a null
        // key out of the filter, and carries Reference and ProductTypeId as included columns, plus
        // UOMId where UOMId is not the key.
        builder.HasIndex(p => new { p.EggGradeId, p.Id }, "IX_Products_Active_EggGrade")
            .HasFilter("IsDeleted = 0 AND EggGradeId IS NOT NULL")
            .IncludeProperties(p => new { p.Reference, p.ProductTypeId, p.UOMId });

        builder.HasIndex(p => new { p.EggProductionSystemId, p.Id }, "IX_Products_Active_EggProductionSystem")
            .HasFilter("IsDeleted = 0 AND EggProductionSystemId IS NOT NULL")
            .IncludeProperties(p => new { p.Reference, p.ProductTypeId, p.UOMId });

        builder.HasIndex(p => new { p.StockTrackingTypeId, p.Id }, "IX_Products_Active_StockTrackingType")
            .HasFilter("IsDeleted = 0 AND StockTrackingTypeId IS NOT NULL")
            .IncludeProperties(p => new { p.Reference, p.ProductTypeId, p.UOMId });

        builder.HasIndex(p => new { p.UOMId, p.Id }, "IX_Products_Active_UOM")
            .HasFilter("IsDeleted = 0 AND UOMId IS NOT NULL")
            .IncludeProperties(p => new { p.Reference, p.ProductTypeId });

        // The three-column key serves filtering by type and active flag together and returns rows
        // in Reference order.
        builder.HasIndex(p => new { p.ProductTypeId, p.IsActive, p.Reference }, "IX_Products_Active_ProductType_IsActive_Reference")
            .HasFilter(Active);

        // The five requirement properties share this converter setup and are all required, so each
        // must hold a PropertyRequirement value when saved.
        builder.Property(c => c.BestBeforeDateRequirement)
            .HasConversion(new EnumStringConverter<PropertyRequirement>())
            .IsRequired();

        builder.Property(c => c.EggProducerCodeRequirement)
            .HasConversion(new EnumStringConverter<PropertyRequirement>())
            .IsRequired();

        builder.Property(c => c.EggProductionSystemRequirement)
            .HasConversion(new EnumStringConverter<PropertyRequirement>())
            .IsRequired();

        builder.Property(c => c.LayDateRequirement)
            .HasConversion(new EnumStringConverter<PropertyRequirement>())
            .IsRequired();

        builder.Property(c => c.ProductionDateRequirement)
            .HasConversion(new EnumStringConverter<PropertyRequirement>())
            .IsRequired();

        // BOM rows have no navigation back to Product, so WithOne() takes no argument; the BOM's
        // ProductId is the foreign key.
        builder
            .HasMany(p => p.BOMs)
            .WithOne()
            .HasForeignKey(p => p.ProductId)
            .OnDelete(DeleteBehavior.NoAction);

        // Lookup relationships like this one use an empty WithMany() when the lookup entity
        // exposes no collection of products.
        builder
            .HasOne(p => p.ProductType)
            .WithMany()
            .HasForeignKey(p => p.ProductTypeId)
            .OnDelete(DeleteBehavior.NoAction);

        // EggGrade and EggProductionSystem both expose a Products collection, so these two
        // relationships can be navigated from either side.
        builder
            .HasOne(p => p.EggGrade)
            .WithMany(p => p.Products)
            .HasForeignKey(p => p.EggGradeId)
            .OnDelete(DeleteBehavior.NoAction);

        builder
            .HasOne(p => p.EggProductionSystem)
            .WithMany(p => p.Products)
            .HasForeignKey(p => p.EggProductionSystemId)
            .OnDelete(DeleteBehavior.NoAction);

        builder
            .HasOne(p => p.EggDefect)
            .WithMany()
            .HasForeignKey(p => p.EggDefectId)
            .OnDelete(DeleteBehavior.NoAction);

        builder
           .HasMany(p => p.ProductSuppliers)
           .WithOne(ps => ps.Product)
           .HasForeignKey(p => p.ProductId)
           .OnDelete(DeleteBehavior.NoAction);

        builder
            .HasMany(p => p.ProductUoms)
            .WithOne(ps => ps.Product)
            .HasForeignKey(p => p.ProductId)
            .OnDelete(DeleteBehavior.NoAction);


        // Like BOMs, egg-size mappings have no Product navigation;
        // ProductEggSizeMappingConfiguration adds their own indexes on ProductId.
        builder
            .HasMany(p => p.ProductEggSizeMappings)
            .WithOne()
            .HasForeignKey(p => p.ProductId)
            .OnDelete(DeleteBehavior.NoAction);

        builder
            .HasMany(p => p.ProductHandlingUnitTypeMappings)
            .WithOne(phutm => phutm.Product)
            .HasForeignKey(p => p.ProductId)
            .OnDelete(DeleteBehavior.NoAction);

        builder
            .HasOne(p => p.StockTrackingType)
            .WithMany()
            .HasForeignKey(p => p.StockTrackingTypeId)
            .OnDelete(DeleteBehavior.NoAction);

        // The default purchase and sales units are foreign keys separate from UOMId, each
        // configured as its own one-way relationship.
        builder
            .HasOne(p => p.DefaultPurchaseUOM)
            .WithMany()
            .HasForeignKey(p => p.DefaultPurchaseUOMId)
            .OnDelete(DeleteBehavior.NoAction);

        builder
            .HasOne(p => p.DefaultSalesUOM)
            .WithMany()
            .HasForeignKey(p => p.DefaultSalesUOMId)
            .OnDelete(DeleteBehavior.NoAction);

        builder
            .HasOne(p => p.PackagingMaterialType)
            .WithMany()
            .HasForeignKey(p => p.PackagingMaterialTypeId)
            .OnDelete(DeleteBehavior.NoAction);

        builder
            .HasMany(p => p.PackSpecProducts)
            .WithOne(psp => psp.Product)
            .HasForeignKey(psp => psp.ProductId)
            .OnDelete(DeleteBehavior.NoAction);

        builder
            .HasMany(p => p.ProductPackagings)
            .WithOne(psp => psp.Product)
            .HasForeignKey(psp => psp.ProductId)
            .OnDelete(DeleteBehavior.NoAction);

        builder
            .HasMany(p => p.EggGraderProductMappings)
            .WithOne(egpm => egpm.Product)
            .HasForeignKey(egpm => egpm.ProductId)
            .OnDelete(DeleteBehavior.NoAction);


    }
}
