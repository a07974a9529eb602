/*
 * Maps the Company entity for EF Core to a table named Company, limits the GLN length and indexes
 * GLN over live rows.
 */
using Bralebex.Core.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Bralebex.Persistence.EFCore.Configurations;

internal class CompanyConfiguration : BaseEntityConfiguration<Company>
{
    public override void Configure(EntityTypeBuilder<Company> builder)
    {
        base.Configure(builder);

        // A GLN has at most 13 characters.
        builder.Property(e => e.Gln).HasMaxLength(13);

        builder.ToTable("Company");

        // Index for GLN with filter for non-deleted records
        builder.HasIndex(c => c.Gln, "IX_Company_Active_Gln")
            .HasFilter("IsDeleted = 0 AND Gln IS NOT NULL");
    }
}
