using Bralebex.Core.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Bralebex.Persistence.EFCore.Configurations;

internal class EmployeeConfiguration : BaseEntityConfiguration<Employee>
{
    public override void Configure(EntityTypeBuilder<Employee> builder)
    {
        base.Configure(builder);

        builder.Property(e => e.Code).IsRequired();
        builder.Property(e => e.Name).IsRequired();

        // Unique only among active employees, so a soft-deleted employee's code can be reused.
        builder.HasIndex(e => e.Code, "UX_Employees_Active_Code")
            .IsUnique()
            .HasFilter("IsDeleted = 0");

        builder.HasIndex(e => e.UserId, "IX_Employees_Active_User")
            .HasFilter("IsDeleted = 0 AND UserId IS NOT NULL");

        // NoAction keeps a user from being deleted while an employee still refers to it.
        builder.HasOne(e => e.User)
            .WithMany()
            .HasForeignKey(e => e.UserId)
            .OnDelete(DeleteBehavior.NoAction);
    }
}
