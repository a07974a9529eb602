/*
 * Maps TerminalState, tying each row through required keys to one Terminal and one TerminalScreen.
 * At most one active row, with IsDeleted = 0, may exist for each terminal and screen pair.
 */
using Bralebex.Core.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Bralebex.Persistence.EFCore.Configurations;

internal class TerminalStateConfiguration : BaseEntityConfiguration<TerminalState>
{
    public override void Configure(EntityTypeBuilder<TerminalState> builder)
    {
        base.Configure(builder);

        builder.Property(e => e.TerminalId).IsRequired();
        builder.Property(e => e.TerminalScreenId).IsRequired();

        builder.HasOne<Terminal>(c => c.Terminal)
            .WithMany()
            .HasForeignKey(c => c.TerminalId);

        builder.HasOne<TerminalScreen>(c => c.TerminalScreen)
            .WithMany()
            .HasForeignKey(c => c.TerminalScreenId);

        // The filter skips deleted rows, so a pair may have any number of deleted rows besides its
        // single active one.
        builder.HasIndex(ts => new { ts.TerminalId, ts.TerminalScreenId }, "UX_TerminalStates_Active_Terminal_Screen")
            .IsUnique()
            .HasFilter("IsDeleted = 0");
    }
}
