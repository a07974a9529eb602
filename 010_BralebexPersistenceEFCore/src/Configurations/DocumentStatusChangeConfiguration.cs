/*
 * Configures DocumentStatusChange as a dated status history per document. It requires the document
 * and new status, and adds two indexes over active rows keyed by creation time.
 */
using Bralebex.Core.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Bralebex.Persistence.EFCore.Configurations;

internal class DocumentStatusChangeConfiguration : BaseEntityConfiguration<DocumentStatusChange>
{
    public override void Configure(EntityTypeBuilder<DocumentStatusChange> builder)
    {
        base.Configure(builder);

        builder.Property(e => e.DocumentId).IsRequired();
        builder.Property(e => e.NewDocumentStatusId).IsRequired();

        // Serves reading one document's status history in creation order, with both status ids
        // available from the index itself.
        builder.HasIndex(dsc => new { dsc.DocumentId, dsc.CreatedAt }, name: "IX_DocumentStatusChanges_Active_Document_CreatedAt")
            .HasFilter("IsDeleted = 0")
            .IncludeProperties(dsc => new { dsc.OldDocumentStatusId, dsc.NewDocumentStatusId });

        // Serves finding changes into a given status, ordered by time.
        builder.HasIndex(dsc => new { dsc.NewDocumentStatusId, dsc.CreatedAt }, name: "IX_DocumentStatusChanges_Active_NewStatus_CreatedAt")
            .HasFilter("IsDeleted = 0");

        builder.HasOne(c => c.OldDocumentStatus).WithMany().HasForeignKey(c => c.OldDocumentStatusId).OnDelete(DeleteBehavior.NoAction);
        // Only the new status is marked required; the old status reference is left optional.
        builder.HasOne(c => c.NewDocumentStatus).WithMany().OnDelete(DeleteBehavior.NoAction).HasForeignKey(c => c.NewDocumentStatusId).IsRequired();
    }
}
