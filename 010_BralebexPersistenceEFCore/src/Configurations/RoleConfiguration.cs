/*
 * Configures Role with a required name of at most 150 characters, and cascades deletes to its
 * permission rows.
 */
using Bralebex.Core.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Bralebex.Persistence.EFCore.Configurations;

internal class RoleConfiguration : BaseEntityConfiguration<Role>
{
    public override void Configure(EntityTypeBuilder<Role> builder)
    {
        base.Configure(builder);

        builder.Property(e => e.Name)
            .IsRequired()
            .HasMaxLength(150);

        // Cascade means deleting a role in the database also deletes its RolePermission rows.
        builder.HasMany(c => c.RolePermissions).WithOne(c=>c.Role).HasForeignKey(c => c.RoleId).OnDelete(DeleteBehavior.Cascade);
    }
}
