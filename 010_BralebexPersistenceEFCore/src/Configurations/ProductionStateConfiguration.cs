/*
 * Maps the production state lookup on top of the shared base configuration and makes its Code,
 * Name and Color columns non-nullable.
 */
using Bralebex.Core.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Bralebex.Persistence.EFCore.Configurations;

internal class ProductionStateConfiguration : BaseEntityConfiguration<ProductionState>
{
    public override void Configure(EntityTypeBuilder<ProductionState> builder)
    {
        base.Configure(builder);

        // A row missing any of these three values fails when it is saved.
        builder.Property(ps => ps.Code)
            .IsRequired();

        builder.Property(ps => ps.Name)
            .IsRequired();

        builder.Property(ps => ps.Color)
            .IsRequired();
    }
}
