/*
 * Maps Driver with a required Code of up to 20 characters. The code is unique among rows whose
 * IsDeleted is 0. Links to an employee and a vehicle never cascade on delete, and filtered
 * composite indexes find active drivers by either link.
 */
using Bralebex.Core.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Bralebex.Persistence.EFCore.Configurations
{
    internal class DriverConfiguration : BaseEntityConfiguration<Driver>
    {
        public override void Configure(EntityTypeBuilder<Driver> builder)
        {
            base.Configure(builder);

            builder.Property(c => c.Code)
                   .HasMaxLength(20)
                   .IsRequired();

            builder.Property(d => d.Name)
                .IsRequired();

            builder.HasIndex(c => c.Code)
                   .IsUnique()
                   .HasFilter("IsDeleted = 0");

            builder.HasOne(d => d.Employee)
                   .WithMany()
                   .HasForeignKey(d => d.EmployeeId)
                   .OnDelete(DeleteBehavior.NoAction);

            builder.HasOne(d => d.Vehicle)
                   .WithMany()
                   .HasForeignKey(d => d.VehicleId)
                   .OnDelete(DeleteBehavior.NoAction);

            // Rows with a null EmployeeId stay out of this index. With EmployeeId leading, it also
            // serves lookups by employee alone, and the same holds for the vehicle index below.
            builder.HasIndex(d => new { d.EmployeeId, d.Code }, "IX_Drivers_Active_Employee_Code")
                   .HasFilter("IsDeleted = 0 AND EmployeeId IS NOT NULL");

            builder.HasIndex(d => new { d.VehicleId, d.Code }, "IX_Drivers_Active_Vehicle_Code")
                   .HasFilter("IsDeleted = 0 AND VehicleId IS NOT NULL");
        }
    }
}
