/*
 * Maps the supply status lookup on top of the shared base configuration and marks its Code, Name
 * and Color as required, which makes those columns non-nullable.
 */
using Bralebex.Core.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Bralebex.Persistence.EFCore.Configurations;

internal class ProductionRunSupplyStatusConfiguration : BaseEntityConfiguration<ProductionRunSupplyStatus>
{
    public override void Configure(EntityTypeBuilder<ProductionRunSupplyStatus> builder)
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
