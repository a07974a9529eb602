/*
 * Configures User with a PIN code of at most 6 characters that must be unique among active users.
 * Deleting a user cascades to that user's role links.
 */
using Bralebex.Core.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Bralebex.Persistence.EFCore.Configurations;

internal class UserConfiguration : BaseEntityConfiguration<User>
{
    public override void Configure(EntityTypeBuilder<User> builder)
    {
        base.Configure(builder);

        builder.Property(e => e.PinCode)
            .HasMaxLength(6);

        // The IsDeleted filter lets a soft-deleted user's PIN be reused by another user.
        builder.HasIndex(e => e.PinCode)
            .IsUnique()
            .HasFilter("IsDeleted = 0");

        builder.HasMany(c => c.UserRoles).WithOne(c=>c.User).HasForeignKey(c => c.UserId).OnDelete(DeleteBehavior.Cascade);
    }
}
