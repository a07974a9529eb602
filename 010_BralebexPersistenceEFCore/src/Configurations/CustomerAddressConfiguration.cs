/*
 * Maps customer addresses: a required customer key, the address type stored as lowercase enum name
 * text, a country link that blocks deleting a country still in use, and an index over customer and
 * type that covers only rows that are not soft-deleted.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Enums;
using Bralebex.Persistence.EFCore.ValueConverters;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Bralebex.Persistence.EFCore.Configurations;

/// <summary>
/// The link to the customer is configured from the customer side.
/// </summary>
internal class CustomerAddressConfiguration : BaseEntityConfiguration<CustomerAddress>
{
    public override void Configure(EntityTypeBuilder<CustomerAddress> builder)
    {
        base.Configure(builder);

        builder.Property(a => a.CustomerId).IsRequired();

        // Stored as the enum name text.
        builder.Property(a => a.CustomerAddressTypeCode)
            .HasConversion(new EnumStringConverter<CustomerAddressTypeCode>())
            .IsRequired();

        // Not unique, so one customer may hold several active addresses of the same type.
        builder.HasIndex(a => new { a.CustomerId, a.CustomerAddressTypeCode }, "IX_CustomerAddresses_Active_Customer_Type")
            .HasFilter("IsDeleted = 0");

        builder.HasOne(a => a.Country)
            .WithMany()
            .HasForeignKey(a => a.CountryId)
            .OnDelete(DeleteBehavior.NoAction);
    }
}
