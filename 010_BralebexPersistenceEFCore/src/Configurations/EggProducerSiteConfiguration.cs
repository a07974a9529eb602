using Bralebex.Core.Entities;
using Bralebex.Core.Enums;
using Bralebex.Persistence.EFCore.ValueConverters;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Bralebex.Persistence.EFCore.Configurations;

/// <summary>
/// The link to the supplier is configured from the supplier side, the link to locations from the
/// location side.
/// </summary>
internal class EggProducerSiteConfiguration : BaseEntityConfiguration<EggProducerSite>
{
    public override void Configure(EntityTypeBuilder<EggProducerSite> builder)
    {
        base.Configure(builder);

        builder.Property(e => e.Code).IsRequired();

        // Stored as the enum name text, as TradeLot stores the same code.
        builder.Property(e => e.EggProducerTypeCode)
            .HasConversion(new EnumStringConverter<EggProducerTypeCode>())
            .IsRequired();

        // Unique only among active sites, so a soft-deleted site's code can be reused.
        builder.HasIndex(e => e.Code, "UX_EggProducerSites_Active_Code")
            .IsUnique()
            .HasFilter("IsDeleted = 0");

        builder.HasIndex(e => new { e.SupplierId, e.Code }, "IX_EggProducerSites_Active_Supplier_Code")
            .HasFilter("IsDeleted = 0 AND SupplierId IS NOT NULL");

        builder.HasOne(e => e.EggProductionSystem)
            .WithMany()
            .HasForeignKey(e => e.EggProductionSystemId)
            .OnDelete(DeleteBehavior.NoAction);
    }
}
