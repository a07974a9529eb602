/*
 * Maps TerminalType with required Code and Name, and keeps Code unique among rows that are not
 * soft-deleted.
 */
using Bralebex.Core.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Bralebex.Persistence.EFCore.Configurations;

internal class TerminalTypeConfiguration : BaseEntityConfiguration<TerminalType>
{
    public override void Configure(EntityTypeBuilder<TerminalType> builder)
    {
        base.Configure(builder);

        builder.Property(tt => tt.Code).IsRequired();
        builder.Property(tt => tt.Name).IsRequired();
        
        // A deleted type's Code can be reused, since only rows with IsDeleted = 0 enter this
        // unique index.
        builder.HasIndex(tt => tt.Code)
            .IsUnique()
            .HasFilter("IsDeleted = 0");
    }
}
