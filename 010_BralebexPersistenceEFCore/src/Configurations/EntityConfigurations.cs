/*
 * Maps the catalog entities for products, units of measure, terminals and sequence counters onto
 * the EF Core model. Each class derives from BaseEntityConfiguration and calls base.Configure
 * before adding its own settings: required columns, decimal precision, enum-to-text converters,
 * indexes and relationships. Most indexes carry the raw SQL filter "IsDeleted = 0", so they cover
 * only rows whose IsDeleted column is 0, and a unique one stops counting a row once it is
 * soft-deleted. The filter strings are passed to the database as written, so they must match the
 * real column names.
 */
using Bralebex.Core;
using Bralebex.Core.Entities;
using Bralebex.Core.Enums;
using Bralebex.Persistence.EFCore.ValueConverters;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Bralebex.Persistence.EFCore.Configurations
{
    #region CatalogEntitieConfigurationss - Products
    
    /// <summary>
    /// Configures the lines that make up a product packaging: a quantity of a product in a given
    /// unit of measure.
    /// </summary>
    internal class ProductPackagingLineConfiguration : BaseEntityConfiguration<ProductPackagingLine>
    {
        public override void Configure(EntityTypeBuilder<ProductPackagingLine> builder)
        {
            // Runs the shared base-class setup first, so the entity-specific settings below are
            // layered on top of it.
            base.Configure(builder);

            builder.Property(p => p.ProductPackagingId).IsRequired();
            // NUMERIC(18, 6) holds up to 12 digits before the decimal point and 6 after, so the
            // largest quantity is 999999999999.999999.
            builder.Property(d => d.Quantity).HasColumnType("NUMERIC").HasPrecision(18, 6);
            
            // This index and the next use the same two columns in opposite order, so a search that
            // starts from either the packaging or the product can use a leading column. Neither
            // index is unique, so the database allows the same product to appear twice in one
            // packaging.
            builder.HasIndex(ppl => new 
                { 
                    ppl.ProductPackagingId, 
                    ppl.ProductId
                }, "IX_ProductPackagingLines_Active_Packaging_Product")
                    .HasFilter("IsDeleted = 0");
            
            builder.HasIndex(ppl => new 
                { 
                    ppl.ProductId, 
                    ppl.ProductPackagingId
                }, "IX_ProductPackagingLines_Active_Product_Packaging")
                    .HasFilter("IsDeleted = 0");
            
            // With NoAction, deleting a UOM that lines still reference is not cascaded, and the
            // database rejects the delete while those lines exist.
            builder.HasOne(c => c.UOM)
            .WithMany()
            .HasForeignKey(c => c.UOMId)
            .OnDelete(DeleteBehavior.NoAction);

            // Deleting a product that packaging lines still reference is rejected in the same way,
            // not cascaded.
            builder.HasOne(c => c.Product)
            .WithMany()
            .HasForeignKey(c => c.ProductId)
            .OnDelete(DeleteBehavior.NoAction);
        }
    }
    
    internal class ProductSupplierConfiguration : BaseEntityConfiguration<ProductSupplier>
    {
        public override void Configure(EntityTypeBuilder<ProductSupplier> builder)
        {
            base.Configure(builder);

            builder.Property(e => e.ProductId).IsRequired();
            builder.Property(e => e.SupplierId).IsRequired();

            // GTIN must be unique among active supplier rows only; once a row is soft-deleted, its
            // GTIN can be used again.
            builder.HasIndex(c => c.GTIN)
                .IsUnique()
                .HasFilter("IsDeleted = 0");
            
            // Including ProductId in the index lets a lookup by supplier and supplier reference
            // return the product id from the index alone, without reading the table row.
            builder.HasIndex(ps => new 
                { 
                    ps.SupplierId, 
                    ps.SupplierReference
                }, "IX_ProductSuppliers_Active_Supplier_Reference")
                    .HasFilter("IsDeleted = 0")
                    .IncludeProperties(ps => new 
                    { 
                        ps.ProductId
                    });
            
            builder.HasIndex(ps => new 
                { 
                    ps.ProductId, 
                    ps.SupplierId
                }, "IX_ProductSuppliers_Active_Product_Supplier")
                    .HasFilter("IsDeleted = 0");
            
            // No OnDelete is given, so EF's convention applies; because SupplierId is required,
            // that convention is cascade delete.
            builder.HasOne(c => c.Supplier)
            .WithMany()
            .HasForeignKey(c => c.SupplierId);
        }
    }

    /// <summary>
    /// Product types require a name and a code and may point to a lot type.
    /// </summary>
    internal class ProductTypeConfiguration : BaseEntityConfiguration<ProductType>
    {
        public override void Configure(EntityTypeBuilder<ProductType> builder)
        {
            base.Configure(builder);

            builder.Property(e => e.Name).IsRequired();
            builder.Property(e => e.Code).IsRequired();

            // Deleting a lot type that product types still reference is rejected rather than
            // cascaded.
            builder.HasOne(p => p.LotType)
                .WithMany()
                .HasForeignKey(p => p.LotTypeId)
                .OnDelete(DeleteBehavior.NoAction);
        }
    }

    internal class ProductUomConfiguration : BaseEntityConfiguration<ProductUom>
    {
        public override void Configure(EntityTypeBuilder<ProductUom> builder)
        {
            base.Configure(builder);

            builder.Property(p => p.ProductId).IsRequired();
            builder.Property(p => p.UOMId).IsRequired();
            // Same 18,6 precision as the other factors and quantities, so a factor such as
            // 0.083333 keeps six decimal places.
            builder.Property(p => p.ToBaseFactor).HasColumnType("NUMERIC").HasPrecision(18, 6);

            // Active uniqueness on (ProductId, UOMId)
            builder.HasIndex(pu => new { pu.ProductId, pu.UOMId }, "UX_ProductUoms_Active_Product_UOM")
                .IsUnique()
                .HasFilter("IsDeleted = 0");

            // Reverse-order companion to the unique index above, for finding the products that use
            // a given UOM.
            builder.HasIndex(pu => new { pu.UOMId, pu.ProductId }, "IX_ProductUoms_Active_UOM_Product")
                .HasFilter("IsDeleted = 0");

            
            builder.HasOne(c => c.UOM)
            .WithMany()
            .HasForeignKey(c => c.UOMId)
            .OnDelete(DeleteBehavior.NoAction);
        }
    }
    
    /// <summary>
    /// Links a supplier to a product type; both ids are required.
    /// </summary>
    internal class SupplierProductTypeConfiguration : BaseEntityConfiguration<SupplierProductType>
    {
        public override void Configure(EntityTypeBuilder<SupplierProductType> builder)
        {
            base.Configure(builder);
            
            builder.Property(spt => spt.SupplierId).IsRequired();
            builder.Property(spt => spt.ProductTypeId).IsRequired();

            // The relationship sets no delete behavior, so EF's default for a required foreign
            // key, cascade, applies.
            builder.HasOne(c => c.ProductType)
            .WithMany()
            .HasForeignKey(c => c.ProductTypeId);
        }
    }
    
    #endregion
    
    #region CatalogEntitieConfigurations - Units of Measure
    
    /// <summary>
    /// Overrides nothing, so UOM categories get only the base-class configuration.
    /// </summary>
    internal class UOMCategoryConfiguration : BaseEntityConfiguration<UOMCategory>
    {
        public UOMCategoryConfiguration() : base()
        { }
    }
    
    internal class UOMConfiguration : BaseEntityConfiguration<UOM>
    {
        public override void Configure(EntityTypeBuilder<UOM> builder)
        {
            base.Configure(builder);

            // UomType is stored as text; unknown strings fall back to Global instead of throwing
            // when read.
            builder.Property(c => c.UomType)
                .HasConversion(new EnumStringConverter<UomType>(UomType.Global))
                .IsRequired();
            // Stored with six decimal places, like the other conversion factors in this file.
            builder.Property(d => d.Factor).HasColumnType("NUMERIC").HasPrecision(18, 6);

            // Category 1 : N UOM (object id must be specified for FK, and property in UOM class)
            builder.HasOne(c => c.Category)
            .WithMany(c => c.UOMs)
            .HasForeignKey(c => c.CategoryId);
        }
    }
    
    #endregion
    
    #region CatalogEntitieConfigurations - Terminal
    
    /// <summary>
    /// The link from a printer to its terminal is configured on the Terminal side below, with
    /// cascade delete.
    /// </summary>
    internal class TerminalPrinterConfiguration : BaseEntityConfiguration<TerminalPrinter>
    {
        public override void Configure(EntityTypeBuilder<TerminalPrinter> builder)
        {
            base.Configure(builder);

            builder.Property(tt => tt.Name).IsRequired();
            // The index below is not unique, so two active printers on the same terminal may share
            // a name.
            builder.Property(l => l.TerminalId).IsRequired();
            
            // TerminalPrinters: IX_TerminalPrinters_Active_Terminal_Name
            builder.HasIndex(tp => new { tp.TerminalId, tp.Name }, "IX_TerminalPrinters_Active_Terminal_Name")
                .HasFilter("IsDeleted = 0");
        }
    }

    #endregion
    
    #region CatalogEntitieConfigurations - Sequence
    
    /// <summary>
    /// Holds the next number to hand out for each scope, where a scope is identified by its type
    /// code, a key and that key's hash.
    /// </summary>
    internal class SequenceCounterConfiguration : BaseEntityConfiguration<SequenceCounter>
    {
        public override void Configure(EntityTypeBuilder<SequenceCounter> builder)
        {
            base.Configure(builder);

            // The enum is stored as text; values the converter cannot map fall back to Lot, so a
            // renamed member silently reads back as Lot rather than failing.
            builder.Property(c => c.SequenceScopeTypeCode)
                  .HasConversion(new EnumStringConverter<SequenceScopeTypeCode>(SequenceScopeTypeCode.Lot))
                  .IsRequired();
            builder.Property(l => l.ScopeKey).IsRequired();
            builder.Property(l => l.ScopeKeyHash).IsRequired();
            // NextNumber is required, so a counter row cannot exist without a current value.
            builder.Property(l => l.NextNumber).IsRequired();
            
            // Because the hash alone is unique among active rows, two active counters cannot share
            // a hash even if their scope types differ. The unique composite index further down has
            // no filter, so it also counts soft-deleted rows.
            builder.HasIndex(c => c.ScopeKeyHash)
                .IsUnique()
                .HasFilter("IsDeleted = 0");

            // The location and series links all use NoAction, so deleting a referenced location or
            // series fails while any counter still points to it.
            builder.HasOne(x => x.DestinationLocation)
            .WithMany()
            .HasForeignKey(x => x.DestinationLocationId)
            .OnDelete(DeleteBehavior.NoAction);

            builder.HasOne(x => x.PackingCenterLocation)
            .WithMany()
            .HasForeignKey(x => x.PackingCenterLocationId)
            .OnDelete(DeleteBehavior.NoAction);

            builder.HasOne(x => x.Series)
            .WithMany()
            .HasForeignKey(x => x.SeriesId)
            .OnDelete(DeleteBehavior.NoAction);
            
            // Global lookup by (SequenceScopeTypeCode, ScopeKeyHash)
            builder.HasIndex(sc => new { sc.SequenceScopeTypeCode, sc.ScopeKeyHash }, "UX_SequenceCounters_ScopeType_ScopeKeyHash")
                .IsUnique();

            // Not filtered on IsDeleted, so soft-deleted counters stay in this index.
            builder.HasIndex(sc => new { sc.SeriesId, sc.SequenceScopeTypeCode }, "IX_SequenceCounters_Series_ScopeType");

            // The IS NOT NULL filter keeps counters without a packing center out of the index.
            builder.HasIndex(sc => new { sc.PackingCenterLocationId, sc.SequenceScopeTypeCode }, "IX_SequenceCounters_PackingCenter_ScopeType")
                .HasFilter("PackingCenterLocationId IS NOT NULL");

            // Same pattern as the packing-center index, applied to the destination location.
            builder.HasIndex(sc => new { sc.DestinationLocationId, sc.SequenceScopeTypeCode }, "IX_SequenceCounters_DestinationLocation_ScopeType")
                .HasFilter("DestinationLocationId IS NOT NULL");
        }
    }

    #endregion
    
    #region CatalogEntitieConfigurations - Terminal

    /// <summary>
    /// Configures terminals: their code, type, locations, printers, templates and the child
    /// collections that are deleted along with them.
    /// </summary>
    internal class TerminalConfiguration : BaseEntityConfiguration<Terminal>
    {
        public override void Configure(EntityTypeBuilder<Terminal> builder)
        {
            base.Configure(builder);

            // Codes are at most 4 characters, and the filtered unique index below keeps them
            // unique among active terminals.
            builder.Property(e => e.Code)
                    .IsRequired()
                    .HasMaxLength(4);

            // TerminalTypeId is required, and every index below that includes the type puts it
            // second.
            builder.Property(e => e.TerminalTypeId).IsRequired();

            // The nullable converter stores a missing policy as NULL and reads NULL back as None.
            builder.Property(c => c.BatchConfirmationPolicy)
                .HasConversion(new NullableEnumStringConverter<BatchConfirmationPolicy>(BatchConfirmationPolicy.None));

            // The only reference in this method that is paired with a collection on the other
            // side, Location.Terminals.
            builder.HasOne(c => c.Location)
               .WithMany(c => c.Terminals)
               .HasForeignKey(c => c.LocationId);

            // This and the following references set no delete behavior, so EF conventions apply:
            // cascade when the foreign key is required, otherwise EF nulls the key only on tracked
            // dependents.
            builder.HasOne(c => c.Series)
                .WithMany()
                .HasForeignKey(c => c.SeriesId);

            builder.HasOne(c => c.EggGrader)
                .WithMany()
                .HasForeignKey(c => c.EggGraderId);

            builder.HasOne(c => c.ComponentLocation)
                .WithMany()
                .HasForeignKey(c => c.ComponentLocationId);

            builder.HasOne(c => c.FinishedProductLocation)
                .WithMany()
                .HasForeignKey(c => c.FinishedProductLocationId);

            builder.HasOne(c => c.TerminalTemplate)
                .WithMany()
                .HasForeignKey(c => c.TerminalTemplateId);

            builder.HasOne(c => c.TerminalType)
                .WithMany()
                .HasForeignKey(c => c.TerminalTypeId);

            // Terminal 1 : N TerminalPrinters (Cascade via EF)
            builder.HasMany(c => c.TerminalPrinters)
                .WithOne(c => c.Terminal)
                .HasForeignKey(c => c.TerminalId)
                .OnDelete(DeleteBehavior.Cascade);

            // The four printer references that follow are separate one-way relationships, each
            // with its own foreign key column, so one terminal can name a different target for
            // each kind of output.
            builder.HasOne(c => c.DocumentPrinterTerminal)
                .WithMany()
                .HasForeignKey(c => c.DocumentPrinterTerminalId);

            builder.HasOne(c => c.PalletLabelPrinterTerminal)
                .WithMany()
                .HasForeignKey(c => c.PalletLabelPrinterTerminalId);

            builder.HasOne(c => c.ExpPalletLabelPrinterTerminal)
                .WithMany()
                .HasForeignKey(c => c.ExpPalletLabelPrinterTerminalId);

            builder.HasOne(c => c.PackagingLabelPrinterTerminal)
                .WithMany()
                .HasForeignKey(c => c.PackagingLabelPrinterTerminalId);

            // Terminal 1 : N TerminalDocumentTemplateRules (Cascade via EF)
            builder.HasMany(c => c.TerminalDocumentTemplateRules)
                .WithOne()
                .HasForeignKey(c => c.TerminalId)
                .OnDelete(DeleteBehavior.Cascade);

            // Terminal 1 : N TerminalQuickLocations (Cascade via EF)
            builder.HasMany(c => c.TerminalQuickLocations)
                .WithOne()
                .HasForeignKey(c => c.TerminalId)
                .OnDelete(DeleteBehavior.Cascade);
            
            // Terminals: UX_Terminals_Active_Code
            builder.HasIndex(t => t.Code, "UX_Terminals_Active_Code")
                .IsUnique()
                .HasFilter("IsDeleted = 0");

            // Terminals: IX_Terminals_Active_Location_Type
            builder.HasIndex(t => new { t.LocationId, t.TerminalTypeId }, "IX_Terminals_Active_Location_Type")
                .HasFilter("IsDeleted = 0");

            // Terminals: IX_Terminals_Active_EggGrader_Type
            builder.HasIndex(t => new { t.EggGraderId, t.TerminalTypeId }, "IX_Terminals_Active_EggGrader_Type")
                .HasFilter("IsDeleted = 0 AND EggGraderId IS NOT NULL");

            // Terminals: IX_Terminals_Active_Template_Type
            builder.HasIndex(t => new { t.TerminalTemplateId, t.TerminalTypeId }, "IX_Terminals_Active_Template_Type")
                .HasFilter("IsDeleted = 0 AND TerminalTemplateId IS NOT NULL");

        }
    }

    #endregion
}
