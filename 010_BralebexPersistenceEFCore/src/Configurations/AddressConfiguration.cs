/*
 * Maps the Address entity for EF Core: the shared base setup, then a link from each address to one
 * Country through CountryId.
 */
using Bralebex.Core.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Bralebex.Persistence.EFCore.Configurations;

internal class AddressConfiguration : BaseEntityConfiguration<Address>
{
    public override void Configure(EntityTypeBuilder<Address> builder)
    {
        base.Configure(builder);
        
        // NoAction means the database does not cascade a Country delete to its addresses, so the
        // delete fails while addresses still point at it.
        builder.HasOne<Country>(c => c.Country)
                .WithMany()
                .HasForeignKey(c => c.CountryId)
                .OnDelete(DeleteBehavior.NoAction);
    }
}
