/*
 * Maps the Lot entity for Entity Framework Core. After the shared base setup it does four things:
 * it requires three foreign keys, declares named indexes filtered to rows whose IsDeleted column
 * is 0, stores five requirement enums as strings, and links each reference without cascading
 * deletes. The filter strings are raw SQL over database column names, so a renamed column has to
 * be changed in them by hand.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Enums;
using Bralebex.Persistence.EFCore.ValueConverters;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Bralebex.Persistence.EFCore.Configurations;

internal class LotConfiguration : BaseEntityConfiguration<Lot>
{
    /// <summary>
    /// Shared filter for indexes that only cover rows not soft-deleted; filters with extra
    /// conditions spell the same clause out inline.
    /// </summary>
    private const string Active = "IsDeleted = 0";

    public override void Configure(EntityTypeBuilder<Lot> builder)
    {
        // Runs the shared entity setup first, so the settings below are applied on top of it.
        base.Configure(builder);

        // These three keys become non-null columns, so the LotType, Series and Product
        // relationships below are mandatory.
        builder.Property(l => l.LotTypeId).IsRequired();
        builder.Property(l => l.SeriesId).IsRequired();
        builder.Property(l => l.ProductId).IsRequired();

        builder.HasIndex(e => e.ProductId).IsUnique(false);

        // Code is unique per product only among active rows. If product P has a deleted lot with
        // code A, a new lot with code A for P is still accepted, but two active lots with code A
        // for P are rejected.
        builder.HasIndex(e => new { e.ProductId, e.Code }).IsUnique()
            .HasFilter(Active);

        // The included LayDate and EggProducerCode columns let lookups by code read those values
        // from the index alone. The next two indexes do the same for lay date and for producer
        // code.
        builder.HasIndex(x => x.Code, "IX_Lots_Active_Code")
            .HasFilter(Active)
            .IncludeProperties(x => new { x.LayDate, x.EggProducerCode });

        builder.HasIndex(x => new { x.LayDate, x.Id }, "IX_Lots_Active_LayDate")
            .HasFilter(Active)
            .IncludeProperties(x => new { x.Code, x.EggProducerCode });

        builder.HasIndex(x => x.EggProducerCode, "IX_Lots_Active_EggProducerCode")
            .HasFilter(Active)
            .IncludeProperties(x => new { x.Code, x.LayDate });

        // The IS NOT NULL conditions leave rows without a production date out, so these indexes
        // only hold rows that a date condition could match.
        builder.HasIndex(l => new { l.SeriesId, l.ProductionDate },
                "IX_Lots_Active_Series_ProductionDate")
            .HasFilter("IsDeleted = 0 AND ProductionDate IS NOT NULL");

        builder.HasIndex(l => new { l.ProductId, l.ProductionDate },
                "IX_Lots_Active_Product_ProductionDate")
            .HasFilter("IsDeleted = 0 AND ProductionDate IS NOT NULL");

        builder.HasIndex(l => new { l.PackingCenterLocationId, l.ProductionDate },
                "IX_Lots_Active_PackingCenter_ProductionDate")
            .HasFilter("IsDeleted = 0 AND PackingCenterLocationId IS NOT NULL AND ProductionDate IS NOT NULL");

        builder.HasIndex(l => new { l.LotTypeId, l.ProductId },
                "IX_Lots_Active_LotType_Product")
            .HasFilter(Active);

        builder.HasIndex(l => new { l.TradeLotId, l.ProductId },
                "IX_Lots_Active_TradeLot_Product")
            .HasFilter("IsDeleted = 0 AND TradeLotId IS NOT NULL");

        builder.HasIndex(l => l.TradeLotId, "IX_Lots_Active_TradeLot")
            .HasFilter("IsDeleted = 0 AND TradeLotId IS NOT NULL");

        builder.HasIndex(l => l.SequenceNumber, "IX_Lots_Active_SequenceNumber")
            .HasFilter("IsDeleted = 0 AND SequenceNumber IS NOT NULL");

        builder.HasIndex(l => new { l.ProductionBatchId, l.ProductId },
                "IX_Lots_Active_ProductionBatch_Product")
            .HasFilter("IsDeleted = 0 AND ProductionBatchId IS NOT NULL");

        builder.HasIndex(l => new { l.EggProductionSystemId, l.ProductId },
                "IX_Lots_Active_EggProductionSystem_Product")
            .HasFilter("IsDeleted = 0 AND EggProductionSystemId IS NOT NULL");

        // These are the same five requirement properties and the same converter as in
        // LotTypeConfiguration, so Lot and LotType store these values as the same strings.
        builder.Property(c => c.BestBeforeDateRequirement).HasConversion<string>(new EnumStringConverter<PropertyRequirement>(PropertyRequirement.Disabled)).IsRequired();
        builder.Property(c => c.EggProducerCodeRequirement).HasConversion<string>(new EnumStringConverter<PropertyRequirement>(PropertyRequirement.Disabled)).IsRequired();
        builder.Property(c => c.EggProductionSystemRequirement).HasConversion<string>(new EnumStringConverter<PropertyRequirement>(PropertyRequirement.Disabled)).IsRequired();
        builder.Property(c => c.LayDateRequirement).HasConversion<string>(new EnumStringConverter<PropertyRequirement>(PropertyRequirement.Disabled)).IsRequired();
        builder.Property(c => c.ProductionDateRequirement).HasConversion<string>(new EnumStringConverter<PropertyRequirement>(PropertyRequirement.Disabled)).IsRequired();

        // With NoAction, deleting a referenced row never cascades to lots; the foreign key rejects
        // the delete while lots still point to it. WithMany() without an argument adds no
        // collection on the other side.
        builder.HasOne<LotType>(l => l.LotType).WithMany().HasForeignKey(l => l.LotTypeId).OnDelete(DeleteBehavior.NoAction);
        builder.HasOne<Series>(l => l.Series).WithMany().HasForeignKey(l => l.SeriesId).OnDelete(DeleteBehavior.NoAction);
        builder.HasOne<Product>(l => l.Product).WithMany().HasForeignKey(l => l.ProductId).OnDelete(DeleteBehavior.NoAction);
        builder.HasOne<EggProductionSystem>(l => l.EggProductionSystem).WithMany().HasForeignKey(l => l.EggProductionSystemId).OnDelete(DeleteBehavior.NoAction);
        builder.HasOne<TradeLot>(l => l.TradeLot).WithMany().HasForeignKey(l => l.TradeLotId).OnDelete(DeleteBehavior.NoAction);
        builder.HasOne<Location>(l => l.PackingCenterLocation).WithMany().HasForeignKey(l => l.PackingCenterLocationId).OnDelete(DeleteBehavior.NoAction);
        builder.HasOne<ProductionBatch>(l => l.ProductionBatch).WithMany().HasForeignKey(l => l.ProductionBatchId).OnDelete(DeleteBehavior.NoAction);

        // This index leads with ProductionDate, unlike the Product-first index above, so it serves
        // date-range searches across all products.
        builder.HasIndex(l => new { l.ProductionDate, l.ProductId }, "IX_Lots_Active_ProductionDate_Product")
            .HasFilter("IsDeleted = 0 AND ProductionDate IS NOT NULL");
    }
}
