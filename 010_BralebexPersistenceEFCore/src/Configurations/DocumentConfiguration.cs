/*
 * Maps the Document entity onto its table for Entity Framework Core. It sets numeric precision for
 * the three quantity columns and adds a set of SQL Server filtered indexes, most of which cover
 * only rows with IsDeleted = 0. It also maps the relationships to lines, allocations, batches and
 * grading results, and to the many lookup entities. Everything runs in one Configure call while
 * the model is built, after the base configuration. Every relationship uses NoAction on delete, so
 * deleting a document or a referenced row never cascades, and the database refuses to delete a row
 * that is still referenced.
 */
using Bralebex.Core.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Bralebex.Persistence.EFCore.Configurations;

/// <summary>
/// Provides entity-type configuration for the <c>Document</c> entity, used to customize the Entity Framework Core model definition for documents.
/// </summary>
internal class DocumentConfiguration : BaseEntityConfiguration<Document>
{
    // Filter fragment for indexes that cover only active (not deleted) documents.
    // SQL Server only indexes rows where this predicate matches.
    private const string Active = "IsDeleted = 0";

    /// <summary>
    /// Configures the <c>Document</c> entity model with its required properties, constraints, indexes, and relationships.
    /// </summary>
    /// <param name="builder">The builder used to configure the <c>Document</c> entity type.</param>
    public override void Configure(EntityTypeBuilder<Document> builder)
    {
        // Applies the shared base-class configuration first. Where the rules below touch the same
        // member, the later call made here takes effect.
        base.Configure(builder);

        // Makes the type column NOT NULL. The required DocumentType relationship further down
        // relies on this.
        builder.Property(e => e.DocumentTypeId)
                  .IsRequired()
               ;

        // Makes the column NOT NULL even though the Series relationship below has no IsRequired
        // call, so every document must carry a series.
        builder.Property(e => e.SeriesId)
               .IsRequired()
               ;

        // Precision 18 with scale 6 allows up to 12 digits before the decimal point and 6 after,
        // for example 123456789012.123456. The same pair is repeated for QuantityProduced and
        // TotalQuantity.
        builder.Property(d => d.QuantityPlanned)
               .HasPrecision(18, 6)
              .HasColumnType("NUMERIC");

        builder.Property(d => d.QuantityProduced)
               .HasPrecision(18, 6)
              .HasColumnType("NUMERIC");

        builder.Property(d => d.TotalQuantity)
               .HasPrecision(18, 6)
              .HasColumnType("NUMERIC");

        // These two single-column indexes have no filter, so unlike the named indexes below they
        // also contain soft-deleted rows.
        builder.HasIndex(e => e.Date);
        builder.HasIndex(e => e.Number);
        // Allows at most one active document per type and production run. Soft-deleted rows and
        // rows with no run fall outside the filter and never collide. For example, if type 3 with
        // run 17 is soft-deleted, a new active type 3 with run 17 is accepted, but a second active
        // one is rejected on insert.
        builder.HasIndex(d => new { d.DocumentTypeId, d.ProductionRunId }, "IX_Documents_Active_Type_ProductionRun")
               .IsUnique()
               .HasFilter("IsDeleted = 0 AND ProductionRunId IS NOT NULL");

        // ----------------------------------------------------------------
        // PERFORMANCE INDEXES
        // All filtered by IsDeleted = 0; SQL Server only indexes active docs.
        // ----------------------------------------------------------------

        // 1. Date ordering with Id as tie-breaker.
        builder.HasIndex(x => new { x.Date, x.Id }, "IX_Documents_Active_Inventory_Date")
            .HasFilter(Active)
            .IncludeProperties(x => new
            {
                x.DocumentTypeId,
                x.DocumentStatusId,
                x.CreatedAt,
            })
            ;

        // 2. Type/status filtered pagination.
        builder.HasIndex(x => new { x.DocumentTypeId, x.DocumentStatusId, x.Id }, "IX_Documents_Active_Type_Status")
            .HasFilter(Active)
            .IncludeProperties(x => new
            {
                x.Date,
                x.CreatedAt,
            })
            ;

        // 3. Document numbering per type and series.
        //    UNIQUE: defends against number collisions.
        builder.HasIndex(d => new { d.DocumentTypeId, d.SeriesId, d.Number }, "UX_Documents_Active_Type_Series_Number")
            .IsUnique()
            .HasFilter(Active)
            .IncludeProperties(d => new { d.Date, d.DocumentStatusId, d.UpdatedAt });

        // 4. Type, series and date with number.
        builder.HasIndex(d => new { d.DocumentTypeId, d.SeriesId, d.Date, d.Number }, "IX_Documents_Active_Type_Series_Date_Number")
            .HasFilter(Active)
            .IncludeProperties(d => new { d.DocumentStatusId, d.CreatedAt, d.UpdatedAt });

        // 5. Modified documents per type and series.
        builder.HasIndex(d => new { d.DocumentTypeId, d.SeriesId, d.UpdatedAt }, "IX_Documents_Active_Type_Series_UpdatedAt")
            .HasFilter(Active)
            .IncludeProperties(d => new { d.Date, d.Number, d.DocumentStatusId });

        // 6. Modified documents per series and destination.
        builder.HasIndex(d => new { d.SeriesId, d.DestinationLocationId, d.UpdatedAt }, "IX_Documents_Active_Series_Destination_UpdatedAt")
            .HasFilter(Active)
            .IncludeProperties(d => new
            {
                d.DocumentTypeId,
                d.DocumentStatusId,
                d.Date,
                d.Number,
            });

        // 7. Destination lookups when no DocumentType/Series filter applies.
        builder.HasIndex(d => new { d.DestinationLocationId, d.UpdatedAt }, "IX_Documents_Active_Destination_UpdatedAt")
            .HasFilter("IsDeleted = 0 AND DestinationLocationId IS NOT NULL")
            .IncludeProperties(d => new
            {
                d.DocumentTypeId,
                d.DocumentStatusId,
                d.SeriesId,
                d.Date,
                d.Number,
            });

        // 8. Type/status with date ordering.
        builder.HasIndex(d => new { d.DocumentTypeId, d.DocumentStatusId, d.Date, d.Id }, "IX_Documents_Active_Type_Status_Date")
            .HasFilter(Active)
            .IncludeProperties(d => new { d.SeriesId, d.Number, d.CreatedAt });

        // 9. Customer/Supplier lookups.
        //    Rows with a NULL foreign key are excluded by the filter.
        builder.HasIndex(d => new { d.CustomerId, d.Date, d.Id }, "IX_Documents_Active_Customer_Date")
            .HasFilter("IsDeleted = 0 AND CustomerId IS NOT NULL")
            .IncludeProperties(d => new
            {
                d.DocumentTypeId,
                d.DocumentStatusId,
                d.SeriesId,
                d.Number,
            });

        // Mirrors the customer index for the supplier foreign key. It is keyed by supplier, then
        // Date, then Id, so it serves date-ordered listing per supplier without touching documents
        // that have no supplier.
        builder.HasIndex(d => new { d.SupplierId, d.Date, d.Id }, "IX_Documents_Active_Supplier_Date")
            .HasFilter("IsDeleted = 0 AND SupplierId IS NOT NULL")
            .IncludeProperties(d => new
            {
                d.DocumentTypeId,
                d.DocumentStatusId,
                d.SeriesId,
                d.Number,
            });

        // 10. Location lookups.
        builder.HasIndex(d => new { d.OriginLocationId, d.Date, d.Id }, "IX_Documents_Active_OriginLocation_Date")
            .HasFilter("IsDeleted = 0 AND OriginLocationId IS NOT NULL")
            .IncludeProperties(d => new
            {
                d.DocumentTypeId,
                d.DocumentStatusId,
                d.SeriesId,
                d.Number,
            });

        // The destination column appears in two indexes. Index 7 orders by UpdatedAt, while this
        // one orders by Date and then Id, which serves date-ordered listing per destination.
        builder.HasIndex(d => new { d.DestinationLocationId, d.Date, d.Id }, "IX_Documents_Active_DestinationLocation_Date")
            .HasFilter("IsDeleted = 0 AND DestinationLocationId IS NOT NULL")
            .IncludeProperties(d => new
            {
                d.DocumentTypeId,
                d.DocumentStatusId,
                d.SeriesId,
                d.Number,
            });

        // 11. Related docs.
        builder.HasIndex(d => new { d.RelatedDocumentId, d.Id }, "IX_Documents_Active_RelatedDocument")
            .HasFilter("IsDeleted = 0 AND RelatedDocumentId IS NOT NULL");

        // The document owns its lines through DocumentId on each line. Because of NoAction, the
        // lines must be removed before the document row itself can be deleted.
        builder.HasMany(c => c.DocumentLines)
               .WithOne(c => c.Document)
               .HasForeignKey(c => c.DocumentId)
               .OnDelete(DeleteBehavior.NoAction)
               ;

        builder.HasMany(c => c.DocumentLineAllocations)
               .WithOne(c => c.Document)
               .HasForeignKey(c => c.DocumentId)
               .OnDelete(DeleteBehavior.NoAction)
               ;

        builder.HasMany(c => c.PackagingMaterialAllocations)
               .WithOne(c => c.Document)
               .HasForeignKey(c => c.DocumentId)
               .OnDelete(DeleteBehavior.NoAction)
               ;

        // Production batches linked through this collection use their own DocumentId. This is
        // separate from the single ProductionBatchId reference mapped further down.
        builder.HasMany(c => c.DocumentProductionBatches)
           .WithOne(c => c.Document)
           .HasForeignKey(c => c.DocumentId)
           .OnDelete(DeleteBehavior.NoAction)
           ;

        // Pairs with DocumentEggGradingResultConfiguration, which only sets column rules. The
        // foreign key and delete behavior for grading results are defined here.
        builder.HasMany(d => d.DocumentEggGradingResults)
            .WithOne(r => r.Document)
            .HasForeignKey(r => r.DocumentId)
            .OnDelete(DeleteBehavior.NoAction)
            ;

        // Has no navigation back from DocumentType to its documents. IsRequired plus the NOT NULL
        // column mean every document references an existing type.
        builder.HasOne(c => c.DocumentType)
               .WithMany()
               .HasForeignKey(c => c.DocumentTypeId)
               .OnDelete(DeleteBehavior.NoAction)
               .IsRequired()
               ;

        // Is required like the type. The DocumentStatusId column it uses leads or appears in
        // several of the filtered indexes above.
        builder.HasOne(c => c.DocumentStatus)
               .WithMany()
               .HasForeignKey(c => c.DocumentStatusId)
               .OnDelete(DeleteBehavior.NoAction)
               .IsRequired()
               ;

        // Points to another row of the same Documents table. A document named as related by others
        // cannot be deleted until those links are cleared.
        builder.HasOne(c => c.RelatedDocument)
               .WithMany()
                .HasForeignKey(c => c.RelatedDocumentId)
               .OnDelete(DeleteBehavior.NoAction)
               ;

        // Has no IsRequired call, so whether a document must have a destination follows the
        // nullability of DestinationLocationId on the entity.
        builder.HasOne(c => c.DestinationLocation)
               .WithMany()
                .HasForeignKey(c => c.DestinationLocationId)
               .OnDelete(DeleteBehavior.NoAction)
               ;

        builder.HasOne(c => c.OriginLocation)
               .WithMany()
                .HasForeignKey(c => c.OriginLocationId)
               .OnDelete(DeleteBehavior.NoAction)
               ;

        builder.HasOne(c => c.Series)
               .WithMany()
               .HasForeignKey(c => c.SeriesId)
               .OnDelete(DeleteBehavior.NoAction)
                 ;

        builder.HasOne(c => c.Customer)
               .WithMany()
               .HasForeignKey(c => c.CustomerId)
               .OnDelete(DeleteBehavior.NoAction)
               ;

        builder.HasOne(c => c.Supplier)
               .WithMany()
               .HasForeignKey(c => c.SupplierId)
               .OnDelete(DeleteBehavior.NoAction)
               ;

        builder.HasOne(c => c.Product)
               .WithMany()
                .HasForeignKey(c => c.ProductId)
               .OnDelete(DeleteBehavior.NoAction)
               ;

        builder.HasOne(c => c.DeliveryCustomerAddress)
               .WithMany()
                .HasForeignKey(c => c.DeliveryCustomerAddressId)
               .OnDelete(DeleteBehavior.NoAction)
               ;

        builder.HasOne(c => c.BOM)
               .WithMany()
                .HasForeignKey(c => c.BOMId)
               .OnDelete(DeleteBehavior.NoAction)
               ;

        builder.HasOne(c => c.ProductPackaging)
               .WithMany()
                .HasForeignKey(c => c.ProductPackagingId)
               .OnDelete(DeleteBehavior.NoAction)
               ;

        builder.HasOne(c => c.EggGrader)
               .WithMany()
                .HasForeignKey(c => c.EggGraderId)
               .OnDelete(DeleteBehavior.NoAction)
               ;

        // Is backed by the unique filtered index on DocumentTypeId and ProductionRunId declared
        // above.
        builder.HasOne(c => c.ProductionRun)
               .WithMany()
               .HasForeignKey(c => c.ProductionRunId)
               .OnDelete(DeleteBehavior.NoAction)
               ;

        builder.HasOne(c => c.Carrier)
               .WithMany()
                .HasForeignKey(c => c.CarrierId)
               .OnDelete(DeleteBehavior.NoAction)
               ;

        builder.HasOne(c => c.Driver)
               .WithMany()
                .HasForeignKey(c => c.DriverId)
               .OnDelete(DeleteBehavior.NoAction)
               ;

        builder.HasOne(c => c.Vehicle)
               .WithMany()
                .HasForeignKey(c => c.VehicleId)
               .OnDelete(DeleteBehavior.NoAction)
               ;

        // Is one-to-one, with the foreign key stored on Document. Entity Framework makes the
        // ProductionBatchId index unique, so each production batch is linked to at most one
        // document through this property.
        builder.HasOne(c => c.ProductionBatch)
            .WithOne()
            .HasForeignKey<Document>(c => c.ProductionBatchId)
            .OnDelete(DeleteBehavior.NoAction)
            ;

        // Puts Date first, so a date-range scan across all types and series can read type, series,
        // number, status and timestamps from the index alone.
        builder.HasIndex(d => new { d.Date, d.DocumentTypeId, d.SeriesId, d.Number }, "IX_Documents_Active_Date_Type_Series_Number")
            .HasFilter(Active)
            .IncludeProperties(d => new
            {
                d.DocumentStatusId,
                d.CreatedAt,
                d.UpdatedAt,
            })
            ;
    }

}
