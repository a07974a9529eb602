/*
 * Maps customers with a required code that is unique among active rows, lookup indexes on VAT
 * number and name, a country link that blocks deleting a country still in use, and addresses that
 * EF deletes along with their customer.
 */
using Bralebex.Core.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Bralebex.Persistence.EFCore.Configurations;

internal class CustomerConfiguration : BaseEntityConfiguration<Customer>
{
    public override void Configure(EntityTypeBuilder<Customer> builder)
    {
        base.Configure(builder);

        builder.Property(c => c.Code).IsRequired();

        // Unique only among active customers, so a soft-deleted customer's code can be reused.
        builder.HasIndex(c => c.Code, "UX_Customers_Active_Code")
            .IsUnique()
            .HasFilter("IsDeleted = 0");

        // Rows with no VAT number are left out of this index, as are soft-deleted ones; it is not
        // unique, so two customers may share a number.
        builder.HasIndex(c => c.VatNumber, "IX_Customers_Active_VatNumber")
            .HasFilter("IsDeleted = 0 AND VatNumber IS NOT NULL");

        builder.HasIndex(c => c.Name, "IX_Customers_Active_Name")
            .HasFilter("IsDeleted = 0");

        builder.HasOne(c => c.Country)
            .WithMany()
            .HasForeignKey(c => c.CountryId)
            .OnDelete(DeleteBehavior.NoAction);

        // Customer 1 : N CustomerAddresses (Cascade via EF)
        builder.HasMany(c => c.CustomerAddresses)
            .WithOne(a => a.Customer)
            .HasForeignKey(a => a.CustomerId)
            .OnDelete(DeleteBehavior.Cascade);
    }
}
