/*
 * Applies the base setup to Series and limits its code to 3 characters.
 */
using Bralebex.Core.Entities;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Bralebex.Persistence.EFCore.Configurations;

internal class SeriesConfiguration : BaseEntityConfiguration<Series>
{
    public override void Configure(EntityTypeBuilder<Series> builder)
    {
        base.Configure(builder);
        builder.Property(s => s.Code).HasMaxLength(3);
    }
}
