/*
 * Configures RolePermission with a required role id and two indexes over rows that are not
 * soft-deleted. One keeps each permission code unique per role; the other finds roles by
 * permission code.
 */
using Bralebex.Core.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Bralebex.Persistence.EFCore.Configurations;

internal class RolePermissionConfiguration : BaseEntityConfiguration<RolePermission>
{
    public override void Configure(EntityTypeBuilder<RolePermission> builder)
    {
        base.Configure(builder);

        builder.Property(e => e.RoleId)
            .IsRequired();

        // Uniqueness holds only among active rows, so a soft-deleted grant does not block granting
        // the same code to the role again.
        builder.HasIndex(e => new { e.RoleId, e.PermissionCode })
            .IsUnique()
            .HasFilter("IsDeleted = 0");

        builder.HasIndex(rp => new { rp.PermissionCode, rp.RoleId }, name: "IX_RolePermissions_Active_PermissionCode_Role")
            .HasFilter("IsDeleted = 0 AND PermissionCode IS NOT NULL");
    }
}
