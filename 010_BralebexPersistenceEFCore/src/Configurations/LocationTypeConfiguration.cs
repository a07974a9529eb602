using Bralebex.Core.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Bralebex.Persistence.EFCore.Configurations;

/// <summary>
/// The link to locations is configured from the location side.
/// </summary>
internal class LocationTypeConfiguration : BaseEntityConfiguration<LocationType>
{
    public override void Configure(EntityTypeBuilder<LocationType> builder)
    {
        base.Configure(builder);

        builder.Property(t => t.Name).IsRequired();
        builder.Property(t => t.Code).IsRequired();

        // Unique only among active types, so a soft-deleted type's code can be reused.
        builder.HasIndex(t => t.Code, "UX_LocationTypes_Active_Code")
            .IsUnique()
            .HasFilter("IsDeleted = 0");
    }
}
