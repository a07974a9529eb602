/*
 * Maps TerminalDocumentTemplateRule for EF Core on top of the shared base configuration. It
 * requires TerminalId and DocumentTypeId, links the rule to a DocumentType and, through
 * PrinterTerminalId, to a Terminal. It indexes terminal and document type together over rows with
 * IsDeleted = 0. That index is not unique, so several active rules may share one pair.
 */
using Bralebex.Core.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Bralebex.Persistence.EFCore.Configurations;

internal class TerminalDocumentTemplateRuleConfiguration : BaseEntityConfiguration<TerminalDocumentTemplateRule>
{
    public override void Configure(EntityTypeBuilder<TerminalDocumentTemplateRule> builder)
    {
        // Runs the shared base setup first, so the entity-specific calls below are applied after
        // it and win where they overlap.
        base.Configure(builder);

        builder.Property(e => e.TerminalId).IsRequired();
        builder.Property(e => e.DocumentTypeId).IsRequired();

        builder.HasOne<DocumentType>(c => c.DocumentType)
            .WithMany()
            .HasForeignKey(c => c.DocumentTypeId);

        // WithMany() names no collection, so Terminal gets no list of rules that print on it.
        builder.HasOne<Terminal>(c => c.PrinterTerminal)
            .WithMany()
            .HasForeignKey(c => c.PrinterTerminalId);

        // индекс с фильтром на активные записи (не удалённые)
        builder.HasIndex(tdtr => new { tdtr.TerminalId, tdtr.DocumentTypeId }, "IX_TerminalDocumentTemplateRules_Active_Terminal_DocumentType")
            .HasFilter("IsDeleted = 0");
    }
}
