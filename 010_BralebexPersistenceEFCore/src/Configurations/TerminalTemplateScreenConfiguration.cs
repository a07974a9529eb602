/*
 * Maps TerminalTemplateScreen, linking each row to the TerminalScreen it uses. The link to its
 * owning template and the cascade delete are set in TerminalTemplateConfiguration.
 */
using Bralebex.Core.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Bralebex.Persistence.EFCore.Configurations;

internal class TerminalTemplateScreenConfiguration : BaseEntityConfiguration<TerminalTemplateScreen>
{
    public override void Configure(EntityTypeBuilder<TerminalTemplateScreen> builder)
    {
        base.Configure(builder);

        // WithMany() without a navigation gives TerminalScreen no back-reference to these rows.
        builder.HasOne<TerminalScreen>(c => c.TerminalScreen)
            .WithMany()
            .HasForeignKey(c => c.TerminalScreenId);
    }
}
