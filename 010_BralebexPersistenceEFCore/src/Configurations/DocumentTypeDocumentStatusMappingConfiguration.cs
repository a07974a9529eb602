/*
 * Configures the table that pairs a document type with a status, requiring both ids. It adds one
 * filtered index per stock-movement flag, and a reverse index keyed by status. All indexes cover
 * only rows that are not soft-deleted.
 */
using Bralebex.Core.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Bralebex.Persistence.EFCore.Configurations;

internal class DocumentTypeDocumentStatusMappingConfiguration : BaseEntityConfiguration<DocumentTypeDocumentStatusMapping>
{
    public override void Configure(EntityTypeBuilder<DocumentTypeDocumentStatusMapping> builder)
    {
        base.Configure(builder);

        builder.Property(e => e.DocumentTypeId).IsRequired();
        builder.Property(e => e.DocumentStatusId).IsRequired();

        // These four indexes share the same key columns but each filters on one flag column. A
        // query asking which type/status pairs have, say, MovesStockOut set reads only those rows.
        // Each filter is raw SQL naming its flag column.
        builder.HasIndex(x => new { x.DocumentTypeId, x.DocumentStatusId }, name: "IX_DTDSM_Active_MovesStockOut")
            .HasFilter("IsDeleted = 0 AND MovesStockOut = 1");

        builder.HasIndex(x => new { x.DocumentTypeId, x.DocumentStatusId }, name: "IX_DTDSM_Active_MovesStockIn")
            .HasFilter("IsDeleted = 0 AND MovesStockIn = 1");

        builder.HasIndex(x => new { x.DocumentTypeId, x.DocumentStatusId }, name: "IX_DTDSM_Active_MovesOutgoing")
            .HasFilter("IsDeleted = 0 AND MovesOutgoing = 1");

        builder.HasIndex(x => new { x.DocumentTypeId, x.DocumentStatusId }, name: "IX_DTDSM_Active_MovesIncoming")
            .HasFilter("IsDeleted = 0 AND MovesIncoming = 1");

        // Key order is reversed here so lookups that start from a status can seek on it.
        builder.HasIndex(x => new { x.DocumentStatusId, x.DocumentTypeId }, name: "IX_DTDSM_Active_Status_Type")
            .HasFilter("IsDeleted = 0");

        builder.HasOne(c => c.DocumentStatus).WithMany().OnDelete(DeleteBehavior.NoAction).HasForeignKey(c => c.DocumentStatusId).IsRequired();
    }
}
