/*
 * Maps the Carrier entity to its table on top of the shared base setup. It limits column lengths,
 * marks the main columns required and passes CarrierTypeCode through EnumStringConverter. It also
 * links two country references and adds indexes that cover only rows with IsDeleted = 0.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Enums;
using Bralebex.Persistence.EFCore.ValueConverters;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Bralebex.Persistence.EFCore.Configurations
{
    internal class CarrierConfiguration : BaseEntityConfiguration<Carrier>
    {
        public override void Configure(EntityTypeBuilder<Carrier> builder)
        {
            base.Configure(builder);

            builder.Property(c => c.Code)
                   .HasMaxLength(20)
                   .IsRequired();

            builder.Property(c => c.CarrierTypeCode)
                   .HasConversion(new EnumStringConverter<CarrierTypeCode>())
                   .IsRequired();

            builder.Property(c => c.VatNumber)
                   .HasMaxLength(20)
                   .IsRequired();

            builder.Property(c => c.Name)
                   .IsRequired();

            builder.Property(e => e.Gln)
                   .HasMaxLength(13);

            // The unique filter counts only active rows. A carrier marked deleted with code C1
            // does not block a new active carrier with code C1.
            builder.HasIndex(c => c.Code)
                   .IsUnique()
                   .HasFilter("IsDeleted = 0");

            // With NoAction the database leaves dependent carriers alone, so deleting a country
            // still referenced here fails at the foreign key instead of cascading.
            builder.HasOne(c => c.Country)
                   .WithMany()
                   .HasForeignKey(c => c.CountryId)
                   .OnDelete(DeleteBehavior.NoAction);

            builder.HasOne(c => c.AddressCountry)
                   .WithMany()
                   .HasForeignKey(c => c.AddressCountryId)
                   .OnDelete(DeleteBehavior.NoAction);

            builder.HasIndex(c => c.VatNumber, "IX_Carriers_Active_VatNumber")
                   .HasFilter("IsDeleted = 0 AND VatNumber IS NOT NULL");

            builder.HasIndex(c => c.Gln, "IX_Carriers_Active_Gln")
                   .HasFilter("IsDeleted = 0 AND Gln IS NOT NULL");

            // Because CarrierTypeCode leads, this index also serves lookups by type alone.
            builder.HasIndex(c => new { c.CarrierTypeCode, c.Code }, "IX_Carriers_Active_Type_Code")
                   .HasFilter("IsDeleted = 0");
        }
    }
}
