using Bralebex.Core.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Bralebex.Persistence.EFCore.Configurations;

internal class SupplierConfiguration : BaseEntityConfiguration<Supplier>
{
    public override void Configure(EntityTypeBuilder<Supplier> builder)
    {
        base.Configure(builder);

        builder.Property(s => s.Code).IsRequired();
        builder.Property(s => s.VatNumber).IsRequired();

        // Unique only among active suppliers, so a soft-deleted supplier's code can be reused.
        builder.HasIndex(s => s.Code, "UX_Suppliers_Active_Code")
            .IsUnique()
            .HasFilter("IsDeleted = 0");

        builder.HasIndex(s => s.VatNumber, "IX_Suppliers_Active_VatNumber")
            .HasFilter("IsDeleted = 0");

        builder.HasIndex(s => s.Name, "IX_Suppliers_Active_Name")
            .HasFilter("IsDeleted = 0");

        builder.HasOne(s => s.Country)
            .WithMany()
            .HasForeignKey(s => s.CountryId)
            .OnDelete(DeleteBehavior.NoAction);

        // Supplier 1 : N EggProducerSites; NoAction, because sites stay referenced by supplies and
        // grading results after the supplier link changes.
        builder.HasMany(s => s.EggProducerSites)
            .WithOne(e => e.Supplier)
            .HasForeignKey(e => e.SupplierId)
            .OnDelete(DeleteBehavior.NoAction);

        // Supplier 1 : N SupplierProductTypes (Cascade via EF)
        builder.HasMany(s => s.SupplierProductTypes)
            .WithOne(spt => spt.Supplier)
            .HasForeignKey(spt => spt.SupplierId)
            .OnDelete(DeleteBehavior.Cascade);
    }
}
