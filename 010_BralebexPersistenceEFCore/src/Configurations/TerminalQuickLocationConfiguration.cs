/*
 * Maps TerminalQuickLocation with a link to Location. A unique filtered index lets each terminal
 * hold a given location only once among rows whose IsDeleted is 0.
 */
using Bralebex.Core.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Bralebex.Persistence.EFCore.Configurations;

internal class TerminalQuickLocationConfiguration : BaseEntityConfiguration<TerminalQuickLocation>
{
    public override void Configure(EntityTypeBuilder<TerminalQuickLocation> builder)
    {
        base.Configure(builder);

        builder.HasOne<Location>(c => c.Location)
            .WithMany()
            .HasForeignKey(c => c.LocationId);

        // Rows marked deleted fall outside the filter, so a location can be added again after its
        // earlier row is deleted.
        builder.HasIndex(tql => new { tql.TerminalId, tql.LocationId }, "UX_TerminalQuickLocations_Active_Terminal_Location")
            .IsUnique()
            .HasFilter("IsDeleted = 0");
    }
}
