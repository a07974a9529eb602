/*
 * Maps the Vehicle entity for EF Core: required, length-limited plate and model, plus plate
 * indexes limited to rows not soft deleted.
 */
using Bralebex.Core.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Bralebex.Persistence.EFCore.Configurations;

internal class VehicleConfiguration : BaseEntityConfiguration<Vehicle>
{
    public override void Configure(EntityTypeBuilder<Vehicle> builder)
    {
        base.Configure(builder);

        builder.Property(v => v.LicensePlate)
            .HasMaxLength(20)
            .IsRequired();

        builder.Property(v => v.Model)
            .HasMaxLength(200)
            .IsRequired();

        // Index for license plate with filter for non-deleted records
        builder.HasIndex(v => v.LicensePlate)
            .IsUnique()
            .HasFilter("IsDeleted = 0");

        // Index for not deleted vehicles
        builder.HasIndex(v => new { v.LicensePlate, v.Id }, "IX_Vehicles_Active_LicensePlate_Id")
            .HasFilter("IsDeleted = 0");
    }
}
