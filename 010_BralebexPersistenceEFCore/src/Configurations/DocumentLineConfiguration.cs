/*
 * Maps the DocumentLine entity onto its table on top of the shared base configuration. It sets the
 * document id as required and stores the quantity fields as fixed-point numerics. It adds filtered
 * indexes that skip soft-deleted rows, and it stores the line type as text. Every optional
 * reference to another entity is wired with no cascading delete.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Enums;
using Bralebex.Persistence.EFCore.ValueConverters;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Bralebex.Persistence.EFCore.Configurations;

internal class DocumentLineConfiguration : BaseEntityConfiguration<DocumentLine>
{
    /// <summary>
    /// Raw SQL reused in every index filter below; it names the IsDeleted column directly, so
    /// renaming that column means editing this string too.
    /// </summary>
    private const string Active = "IsDeleted = 0";

    public override void Configure(EntityTypeBuilder<DocumentLine> builder)
    {
        // Runs the shared entity setup before the line-specific rules below.
        base.Configure(builder);

        builder.Property(e => e.DocumentId).IsRequired();

        // Precision 18 with scale 6 allows up to 12 digits before the decimal point and 6 after,
        // e.g. 999999999999.999999.
        builder.Property(d => d.OrderedQuantity).HasPrecision(18, 6).HasColumnType("NUMERIC");
        builder.Property(d => d.Quantity).HasPrecision(18, 6).HasColumnType("NUMERIC");
        builder.Property(d => d.RegisteredQuantity).HasPrecision(18, 6).HasColumnType("NUMERIC");
        builder.Property(d => d.GraderQuantity).HasPrecision(18, 6).HasColumnType("NUMERIC");
        builder.Property(d => d.AcceptedQuantity).HasPrecision(18, 6).HasColumnType("NUMERIC");
        builder.Property(d => d.MainUOMQuantity).HasPrecision(18, 6).HasColumnType("NUMERIC");

        // Covering index for product-first lookups: the included quantity and UOM columns let such
        // queries be answered from the index alone. The extra IS NOT NULL condition leaves lines
        // without a product out of it.
        builder.HasIndex(dl => new { dl.ProductId, dl.DocumentId }, name: "IX_DocumentLines_Active_Product_Document")
            .HasFilter($"{Active} AND ProductId IS NOT NULL")
            .IncludeProperties(dl => new { dl.MainUOMQuantity, dl.MainUOMId, dl.UOMId, dl.Quantity });

        // Same included columns as the previous index but keyed document-first, and it keeps lines
        // with a null product.
        builder.HasIndex(dl => new { dl.DocumentId, dl.ProductId }, name: "IX_DocumentLines_Active_Document_Product")
            .HasFilter(Active)
            .IncludeProperties(dl => new { dl.MainUOMQuantity, dl.MainUOMId, dl.UOMId, dl.Quantity });

        // Each of the following indexes pairs one optional reference with DocumentId and indexes
        // only active rows where that reference is set.
        builder.HasIndex(dl => new { dl.OriginDocumentId, dl.DocumentId }, name: "IX_DocumentLines_Active_OriginDocument_Document")
            .HasFilter($"{Active} AND OriginDocumentId IS NOT NULL");

        builder.HasIndex(dl => new { dl.OriginDocumentLineId, dl.DocumentId }, name: "IX_DocumentLines_Active_OriginDocumentLine_Document")
            .HasFilter($"{Active} AND OriginDocumentLineId IS NOT NULL");

        builder.HasIndex(dl => new { dl.ProductPackagingId, dl.DocumentId }, name: "IX_DocumentLines_Active_ProductPackaging_Document")
            .HasFilter($"{Active} AND ProductPackagingId IS NOT NULL");

        builder.HasIndex(dl => new { dl.BOMId, dl.DocumentId }, name: "IX_DocumentLines_Active_BOM_Document")
            .HasFilter($"{Active} AND BOMId IS NOT NULL");

        builder.HasIndex(dl => new { dl.ProductionRunSupplyId, dl.DocumentId }, name: "IX_DocumentLines_Active_ProductionRunSupply_Document")
            .HasFilter($"{Active} AND ProductionRunSupplyId IS NOT NULL");

        // Stored as text; the converter is given DocumentLineType.Item as its argument.
        builder.Property(c => c.DocumentLineType).HasConversion(new EnumStringConverter<DocumentLineType>(DocumentLineType.Item)).IsRequired();

        // NoAction means the database applies no cascade, so deleting a referenced row never
        // removes document lines through the foreign key.
        builder.HasOne(c => c.Product).WithMany().HasForeignKey(c => c.ProductId).OnDelete(DeleteBehavior.NoAction);
        builder.HasOne(c => c.ProductPackaging).WithMany().HasForeignKey(c => c.ProductPackagingId).OnDelete(DeleteBehavior.NoAction);
        builder.HasOne(c => c.BOM).WithMany().HasForeignKey(c => c.BOMId).OnDelete(DeleteBehavior.NoAction);
        builder.HasOne(c => c.UOM).WithMany().HasForeignKey(c => c.UOMId).OnDelete(DeleteBehavior.NoAction);
        builder.HasOne(c => c.MainUOM).WithMany().HasForeignKey(c => c.MainUOMId).OnDelete(DeleteBehavior.NoAction);
        builder.HasOne(c => c.OriginDocument).WithMany().HasForeignKey(c => c.OriginDocumentId).OnDelete(DeleteBehavior.NoAction);
        // This reference points back into the same table.
        builder.HasOne(c => c.OriginDocumentLine).WithMany().HasForeignKey(c => c.OriginDocumentLineId).OnDelete(DeleteBehavior.NoAction);
        builder.HasOne(c => c.ProductionRunSupply).WithMany().HasForeignKey(c => c.ProductionRunSupplyId).OnDelete(DeleteBehavior.NoAction);
    }
}
