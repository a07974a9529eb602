/*
 * Configures the user-role join table with both ids required and each user-role pair unique among
 * active rows. It adds a role-first index for listing a role's users.
 */
using Bralebex.Core.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Bralebex.Persistence.EFCore.Configurations;

internal class UserRoleConfiguration : BaseEntityConfiguration<UserRole>
{
    public override void Configure(EntityTypeBuilder<UserRole> builder)
    {
        base.Configure(builder);

        builder.Property(e => e.UserId)
            .IsRequired();

        builder.Property(e => e.RoleId)
            .IsRequired();

        // Soft-deleted links are excluded, so a user can be given a removed role again.
        builder.HasIndex(e => new { e.UserId, e.RoleId })
            .IsUnique()
            .HasFilter("IsDeleted = 0");

        // No delete behavior is set here, so the EF Core convention for a required foreign key
        // applies, which is cascade.
        builder.HasOne(c => c.Role).WithMany(c=>c.UserRoles).HasForeignKey(c => c.RoleId);

        // Reverse key order of the unique index, for queries that start from a role.
        builder.HasIndex(ur => new { ur.RoleId, ur.UserId }, name: "IX_UserRoles_Active_Role_User")
            .HasFilter("IsDeleted = 0");
    }
}
