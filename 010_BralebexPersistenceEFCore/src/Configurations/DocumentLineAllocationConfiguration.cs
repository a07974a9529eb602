/*
 * Maps the DocumentLineAllocation entity to its table for Entity Framework Core. It sets required
 * columns, fixed-precision numeric columns, a set of covering indexes filtered to rows that are
 * not soft-deleted, and foreign keys to each referenced entity. All of this happens in one
 * Configure call, which EF Core makes while it builds the model. That call first applies the
 * shared base configuration and then adds this entity's own settings. The indexes carry largely
 * the same quantity and unit columns as included values, but each is keyed in a different order. A
 * read that starts from a location, document, product, lot, batch or handling unit can therefore
 * be answered from an index alone.
 */
using Bralebex.Core.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Bralebex.Persistence.EFCore.Configurations;

/// <summary>
/// Because the class is internal, only code in this assembly can reference it. The generic base
/// class supplies the configuration shared across entities, and Configure runs that before its own
/// rules.
/// </summary>
internal class DocumentLineAllocationConfiguration : BaseEntityConfiguration<DocumentLineAllocation>
{
    /// <summary>
    /// This raw SQL predicate is passed to HasFilter, so most indexes hold only rows whose
    /// IsDeleted column is 0, and soft-deleted allocations take no index space. EF Core does not
    /// translate this text, and it names the stored column directly, so renaming the IsDeleted
    /// column breaks every index that uses it. A query can use these filtered indexes only when its
    /// own predicate also restricts to IsDeleted = 0. The other filters in Configure repeat this
    /// text inline and add an IS NOT NULL test on a nullable key.
    /// </summary>
    private const string Active = "IsDeleted = 0";

    /// <summary>
    /// EF Core calls this once while building the model, not once per query. Each composite index
    /// leads with a different column because a lookup can seek only on a leading prefix of the key.
    /// For example, a query that fixes only ProductId cannot seek
    /// IX_DLA_Active_Inventory_OriginDims, which starts with OriginLocationId, so the Product_*
    /// variants exist. IncludeProperties stores extra columns in the index so these reads need no
    /// table lookup. Every foreign key uses NoAction, so deleting a referenced row that still has
    /// allocations fails instead of cascading.
    /// </summary>
    public override void Configure(EntityTypeBuilder<DocumentLineAllocation> builder)
    {
        // The shared base configuration runs first. A fluent call made later for the same property
        // replaces the earlier setting, so this order lets the lines below take precedence over
        // anything the base set.
        base.Configure(builder);

        // --- Properties ---
        builder.Property(e => e.DocumentId).IsRequired();
        // Marking the column required makes it NOT NULL, so the database rejects an allocation
        // that is not tied to a document line. DocumentId above follows the same rule.
        builder.Property(e => e.DocumentLineId).IsRequired();
        // ProductId and UOMId are also foreign keys, configured at the end of Configure. Marking
        // them required makes the Product and UOM relationships required. The remaining foreign
        // keys take their optional or required status from their property types.
        builder.Property(e => e.ProductId).IsRequired();
        // UOMId is an included column in most of the covering indexes, so a reader gets the line's
        // unit alongside its quantity without touching the table.
        builder.Property(e => e.UOMId).IsRequired();
        // Eighteen digits in total with six after the point leaves twelve before it, so
        // 123456789012.123456 is the widest value that fits. A mass with a seventh decimal, such
        // as 1.2345678, cannot be stored exactly. Unlike the quantity columns, MeasuredMassKg
        // appears in none of the indexes in this configuration.
        builder.Property(e => e.MeasuredMassKg).HasPrecision(18, 6).HasColumnType("NUMERIC");

        // --- Indexes ---

        // IX_DLA_Active_Inventory_OriginDims
        builder.HasIndex(x => new
        {
            x.OriginLocationId,
            x.ProductId,
            x.ProductPackagingId,
            x.OriginHandlingUnitId,
            x.LotId,
            x.DocumentId
        }, "IX_DLA_Active_Inventory_OriginDims")
            .HasFilter(Active)
            .IncludeProperties(x => new
            {
                x.Id,
                x.DestinationLocationId,
                x.DestinationHandlingUnitId,
                x.Quantity,
                x.MainUOMQuantity,
                x.MainUOMId,
                x.UOMId,
                x.UnitsPerPackage,
                x.OutputLotId,
                x.ProductionBatchId,
                x.DocumentLineId
            });

        // IX_DLA_Active_Inventory_DestinationDims
        builder.HasIndex(x => new
        {
            x.DestinationLocationId,
            x.ProductId,
            x.ProductPackagingId,
            x.DestinationHandlingUnitId,
            x.LotId,
            x.DocumentId
        }, "IX_DLA_Active_Inventory_DestinationDims")
            .HasFilter(Active)
            .IncludeProperties(x => new
            {
                x.Id,
                x.OriginLocationId,
                x.OriginHandlingUnitId,
                x.Quantity,
                x.MainUOMQuantity,
                x.MainUOMId,
                x.UOMId,
                x.UnitsPerPackage,
                x.OutputLotId,
                x.ProductionBatchId,
                x.DocumentLineId
            });

        // IX_DLA_Active_Inventory_ByDocument_Origin
        builder.HasIndex(x => new
        {
            x.DocumentId,
            x.OriginLocationId,
            x.ProductId,
            x.ProductPackagingId,
            x.OriginHandlingUnitId,
            x.LotId
        }, "IX_DLA_Active_Inventory_ByDocument_Origin")
            .HasFilter(Active)
            .IncludeProperties(x => new
            {
                x.Id,
                x.DestinationLocationId,
                x.DestinationHandlingUnitId,
                x.Quantity,
                x.MainUOMQuantity,
                x.MainUOMId,
                x.UOMId,
                x.UnitsPerPackage,
                x.OutputLotId,
                x.ProductionBatchId,
                x.DocumentLineId
            });

        // IX_DLA_Active_Inventory_ByDocument_Destination
        builder.HasIndex(x => new
        {
            x.DocumentId,
            x.DestinationLocationId,
            x.ProductId,
            x.ProductPackagingId,
            x.DestinationHandlingUnitId,
            x.LotId
        }, "IX_DLA_Active_Inventory_ByDocument_Destination")
            .HasFilter(Active)
            .IncludeProperties(x => new
            {
                x.Id,
                x.OriginLocationId,
                x.OriginHandlingUnitId,
                x.Quantity,
                x.MainUOMQuantity,
                x.MainUOMId,
                x.UOMId,
                x.UnitsPerPackage,
                x.OutputLotId,
                x.ProductionBatchId,
                x.DocumentLineId
            });

        // IX_DLA_Active_Inventory_ProductionBatch
        builder.HasIndex(x => new
        {
            x.ProductionBatchId,
            x.DocumentId,
            x.ProductId,
            x.LotId
        }, "IX_DLA_Active_Inventory_ProductionBatch")
            .HasFilter(Active)
            .IncludeProperties(x => new
            {
                x.Id,
                x.OriginLocationId,
                x.DestinationLocationId,
                x.OriginHandlingUnitId,
                x.DestinationHandlingUnitId,
                x.ProductPackagingId,
                x.Quantity,
                x.MainUOMQuantity,
                x.MainUOMId,
                x.UOMId,
                x.UnitsPerPackage,
                x.OutputLotId,
                x.DocumentLineId
            });

        // IX_DLA_Active_Inventory_OutputLot
        builder.HasIndex(x => new
        {
            x.OutputLotId,
            x.DocumentId,
            x.ProductId
        }, "IX_DLA_Active_Inventory_OutputLot")
            .HasFilter(Active)
            .IncludeProperties(x => new
            {
                x.Id,
                x.OriginLocationId,
                x.DestinationLocationId,
                x.OriginHandlingUnitId,
                x.DestinationHandlingUnitId,
                x.ProductPackagingId,
                x.LotId,
                x.Quantity,
                x.MainUOMQuantity,
                x.MainUOMId,
                x.UOMId,
                x.UnitsPerPackage,
                x.ProductionBatchId,
                x.DocumentLineId
            });

        // DestinationHandlingUnit + CreatedAt
        builder.HasIndex(e => new { e.DestinationHandlingUnitId, e.CreatedAt })
            .HasFilter("DestinationHandlingUnitId IS NOT NULL AND IsDeleted = 0")
            .IncludeProperties(e => new { e.DocumentId });

        // IX_DLA_Active_Inventory_ProductDims
        builder.HasIndex(dla => new
        {
            dla.ProductId,
            dla.ProductPackagingId,
            dla.LotId,
            dla.ProductionBatchId,
            dla.DocumentId
        }, "IX_DLA_Active_Inventory_ProductDims")
            .HasFilter(Active)
            .IncludeProperties(dla => new
            {
                dla.OriginLocationId,
                dla.DestinationLocationId,
                dla.OriginHandlingUnitId,
                dla.DestinationHandlingUnitId,
                dla.Quantity,
                dla.MainUOMQuantity,
                dla.MainUOMId,
                dla.UOMId,
                dla.UnitsPerPackage,
                dla.OutputLotId,
                dla.DocumentLineId
            });

        // IX_DLA_Active_Inventory_Product_OriginDims
        builder.HasIndex(dla => new
        {
            dla.ProductId,
            dla.OriginLocationId,
            dla.ProductPackagingId,
            dla.LotId,
            dla.OriginHandlingUnitId,
            dla.DocumentId
        }, "IX_DLA_Active_Inventory_Product_OriginDims")
            .HasFilter("IsDeleted = 0 AND OriginLocationId IS NOT NULL")
            .IncludeProperties(dla => new
            {
                dla.DestinationLocationId,
                dla.DestinationHandlingUnitId,
                dla.Quantity,
                dla.MainUOMQuantity,
                dla.MainUOMId,
                dla.UOMId,
                dla.UnitsPerPackage,
                dla.OutputLotId,
                dla.ProductionBatchId,
                dla.DocumentLineId
            });

        // IX_DLA_Active_Inventory_Product_DestinationDims
        builder.HasIndex(dla => new
        {
            dla.ProductId,
            dla.DestinationLocationId,
            dla.ProductPackagingId,
            dla.LotId,
            dla.DestinationHandlingUnitId,
            dla.DocumentId
        }, "IX_DLA_Active_Inventory_Product_DestinationDims")
            .HasFilter("IsDeleted = 0 AND DestinationLocationId IS NOT NULL")
            .IncludeProperties(dla => new
            {
                dla.OriginLocationId,
                dla.OriginHandlingUnitId,
                dla.Quantity,
                dla.MainUOMQuantity,
                dla.MainUOMId,
                dla.UOMId,
                dla.UnitsPerPackage,
                dla.OutputLotId,
                dla.ProductionBatchId,
                dla.DocumentLineId
            });

        // IX_DLA_Active_Product_Document
        builder.HasIndex(dla => new { dla.ProductId, dla.DocumentId }, "IX_DLA_Active_Product_Document")
            .HasFilter(Active)
            .IncludeProperties(dla => new
            {
                dla.OriginLocationId,
                dla.DestinationLocationId,
                dla.OriginHandlingUnitId,
                dla.DestinationHandlingUnitId,
                dla.ProductPackagingId,
                dla.LotId,
                dla.Quantity,
                dla.MainUOMQuantity,
                dla.MainUOMId,
                dla.UOMId,
                dla.UnitsPerPackage
            });

        // IX_DLA_Active_Lot_Product_Document
        builder.HasIndex(dla => new { dla.LotId, dla.ProductId, dla.DocumentId }, "IX_DLA_Active_Lot_Product_Document")
            .HasFilter("IsDeleted = 0 AND LotId IS NOT NULL")
            .IncludeProperties(dla => new
            {
                dla.OriginLocationId,
                dla.DestinationLocationId,
                dla.OriginHandlingUnitId,
                dla.DestinationHandlingUnitId,
                dla.ProductPackagingId,
                dla.Quantity,
                dla.MainUOMQuantity,
                dla.MainUOMId,
                dla.UOMId
            });

        // IX_DLA_Active_OriginHU_Product_Document
        builder.HasIndex(dla => new { dla.OriginHandlingUnitId, dla.ProductId, dla.DocumentId }, "IX_DLA_Active_OriginHU_Product_Document")
            .HasFilter("IsDeleted = 0 AND OriginHandlingUnitId IS NOT NULL")
            .IncludeProperties(dla => new
            {
                dla.OriginLocationId,
                dla.DestinationLocationId,
                dla.ProductPackagingId,
                dla.LotId,
                dla.Quantity,
                dla.MainUOMQuantity,
                dla.MainUOMId,
                dla.UOMId
            });

        // IX_DLA_Active_DestinationHU_Product_Document
        builder.HasIndex(dla => new { dla.DestinationHandlingUnitId, dla.ProductId, dla.DocumentId }, "IX_DLA_Active_DestinationHU_Product_Document")
            .HasFilter("IsDeleted = 0 AND DestinationHandlingUnitId IS NOT NULL")
            .IncludeProperties(dla => new
            {
                dla.OriginLocationId,
                dla.DestinationLocationId,
                dla.ProductPackagingId,
                dla.LotId,
                dla.Quantity,
                dla.MainUOMQuantity,
                dla.MainUOMId,
                dla.UOMId
            });

        // IX_DLA_Active_DocumentLine_Document
        builder.HasIndex(dla => new { dla.DocumentLineId, dla.DocumentId }, "IX_DLA_Active_DocumentLine_Document")
            .HasFilter(Active)
            .IncludeProperties(dla => new
            {
                dla.ProductId,
                dla.ProductPackagingId,
                dla.LotId,
                dla.Quantity,
                dla.MainUOMQuantity,
                dla.UOMId
            });

        // IX_DLA_Active_EggSize_Product_Document
        builder.HasIndex(dla => new { dla.EggSizeId, dla.ProductId, dla.DocumentId }, "IX_DLA_Active_EggSize_Product_Document")
            .HasFilter("IsDeleted = 0 AND EggSizeId IS NOT NULL");

        // IX_DLA_Active_OriginAllocation_Document
        builder.HasIndex(dla => new { dla.OriginDocumentLineAllocationId, dla.DocumentId }, "IX_DLA_Active_OriginAllocation_Document")
            .HasFilter("IsDeleted = 0 AND OriginDocumentLineAllocationId IS NOT NULL");

        // Quantity, MainUOMQuantity and UnitsPerPackage share the same 18,6 numeric shape. They
        // are included columns in many of the indexes above, so changing their precision also
        // affects every index that carries them.
        builder.Property(d => d.UnitsPerPackage).HasPrecision(18, 6).HasColumnType("NUMERIC");
        // Six decimal places means a quantity of 2.5 is held as 2.500000. Sums over many
        // allocation rows use exact decimal arithmetic rather than binary floating point, so they
        // do not drift.
        builder.Property(d => d.Quantity).HasPrecision(18, 6).HasColumnType("NUMERIC");
        // MainUOMQuantity is carried in most covering indexes, usually next to MainUOMId, so
        // totals per main unit can be computed from an index without reading the table rows.
        builder.Property(d => d.MainUOMQuantity).HasPrecision(18, 6).HasColumnType("NUMERIC");

        // --- Foreign Keys (DeleteBehavior.NoAction) ---

        // Product
        builder.HasOne(c => c.Product).WithMany()
            .HasForeignKey(c => c.ProductId).OnDelete(DeleteBehavior.NoAction);

        // ProductPackaging
        builder.HasOne(c => c.ProductPackaging).WithMany()
            .HasForeignKey(c => c.ProductPackagingId).OnDelete(DeleteBehavior.NoAction);

        // UOM
        builder.HasOne(c => c.UOM).WithMany()
            .HasForeignKey(c => c.UOMId).OnDelete(DeleteBehavior.NoAction);

        // MainUOM
        builder.HasOne(c => c.MainUOM).WithMany()
            .HasForeignKey(c => c.MainUOMId).OnDelete(DeleteBehavior.NoAction);

        // ProductionBatch
        builder.HasOne(c => c.ProductionBatch).WithMany()
            .HasForeignKey(c => c.ProductionBatchId).OnDelete(DeleteBehavior.NoAction);

        // OriginLocation
        builder.HasOne(c => c.OriginLocation).WithMany()
            .HasForeignKey(c => c.OriginLocationId).OnDelete(DeleteBehavior.NoAction);

        // DestinationLocation
        builder.HasOne(c => c.DestinationLocation).WithMany()
            .HasForeignKey(c => c.DestinationLocationId).OnDelete(DeleteBehavior.NoAction);

        // Lot
        builder.HasOne(c => c.Lot).WithMany()
            .HasForeignKey(c => c.LotId).OnDelete(DeleteBehavior.NoAction);

        // OriginHandlingUnit
        builder.HasOne(c => c.OriginHandlingUnit).WithMany()
            .HasForeignKey(c => c.OriginHandlingUnitId).OnDelete(DeleteBehavior.NoAction);

        // DestinationHandlingUnit
        builder.HasOne(c => c.DestinationHandlingUnit).WithMany()
            .HasForeignKey(c => c.DestinationHandlingUnitId).OnDelete(DeleteBehavior.NoAction);

        // OutputLot
        builder.HasOne(c => c.OutputLot).WithMany()
            .HasForeignKey(c => c.OutputLotId).OnDelete(DeleteBehavior.NoAction);

        // EggSize
        builder.HasOne(c => c.EggSize).WithMany()
            .HasForeignKey(c => c.EggSizeId).OnDelete(DeleteBehavior.NoAction);

        // OriginDocumentLineAllocation
        builder.HasOne(c => c.OriginDocumentLineAllocation).WithMany()
            .HasForeignKey(c => c.OriginDocumentLineAllocationId).OnDelete(DeleteBehavior.NoAction);
    }
}
