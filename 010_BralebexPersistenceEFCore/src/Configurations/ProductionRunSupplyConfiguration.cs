/*
 * Maps ProductionRunSupply for EF Core. After the base mapping it converts InfeedTypeCode,
 * requires the run and supply status keys, and stores Quantity as NUMERIC(18,6). It links five
 * references with NoAction, so the database refuses to delete a production system, pavillion,
 * supplier, lot or producer site still in use. Child ProductionRunSupplyBatches cascade, so
 * deleting a supply removes its batch links. Four filtered indexes serve lookups by run and by
 * each reference.
 */
using Bralebex.Core.Entities;
using Bralebex.Persistence.EFCore.ValueConverters;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Bralebex.Persistence.EFCore.Configurations;

internal class ProductionRunSupplyConfiguration : BaseEntityConfiguration<ProductionRunSupply>
{
    public override void Configure(EntityTypeBuilder<ProductionRunSupply> builder)
    {
        base.Configure(builder);

        // Goes through EnumStringConverter instead of EF Core's default enum mapping, so the
        // column holds whatever that converter writes. Changing the converter changes how existing
        // rows are read.
        builder.Property(e => e.InfeedTypeCode).HasConversion(new EnumStringConverter<Core.Enums.InfeedTypeCode>());

        // Both columns become non-nullable; the status key is also the second column of the run
        // index below.
        builder.Property(e => e.ProductionRunId).IsRequired();
        builder.Property(e => e.ProductionRunSupplyStatusId).IsRequired();

        // At most 12 whole digits and 6 decimals, so 500.25 is stored as 500.250000.
        builder.Property(d => d.Quantity).HasColumnType("NUMERIC").HasPrecision(18, 6);

        // -- Foreign key: EggProductionSystem
        builder.HasOne(e => e.EggProductionSystem)
            .WithMany()
            .HasForeignKey(e => e.EggProductionSystemId)
            .OnDelete(DeleteBehavior.NoAction);

        // -- Foreign key: Pavillion
        builder.HasOne(e => e.Pavillion)
            .WithMany()
            .HasForeignKey(e => e.PavillionId)
            .OnDelete(DeleteBehavior.NoAction);

        // -- Foreign key: Supplier
        builder.HasOne(e => e.Supplier)
            .WithMany()
            .HasForeignKey(e => e.SupplierId)
            .OnDelete(DeleteBehavior.NoAction);

        // -- Foreign key: Lot
        builder.HasOne(e => e.Lot)
            .WithMany()
            .HasForeignKey(e => e.LotId)
            .OnDelete(DeleteBehavior.NoAction);    

        // -- Foreign key: EggProducerSite
        builder.HasOne(e => e.EggProducerSite)
            .WithMany()
            .HasForeignKey(e => e.EggProducerSiteId)
            .OnDelete(DeleteBehavior.NoAction);
        
        // -- Relationship: child ProductionRunSupplyBatches
        builder.HasMany(c => c.ProductionRunSupplyBatches)
            .WithOne()
            .HasForeignKey(c => c.ProductionRunSupplyId)
            .OnDelete(DeleteBehavior.Cascade);


        // Serves a run's supplies narrowed by status, skipping rows whose IsDeleted is not 0.
        builder.HasIndex(
                prs => new { prs.ProductionRunId, prs.ProductionRunSupplyStatusId })
               .HasDatabaseName("IX_ProductionRunSupplies_Active_ProductionRun_Status")
               .HasFilter("IsDeleted = 0");

        // Each index from here on leads with a reference key and excludes null keys, so rows
        // without a supplier, lot or site add no entries.
        builder.HasIndex(
            prs => new { prs.SupplierId, prs.ProductionRunId })
            .HasDatabaseName("IX_ProductionRunSupplies_Active_Supplier_ProductionRun")
            .HasFilter("IsDeleted = 0 AND SupplierId IS NOT NULL");

        builder.HasIndex(
            prs => new { prs.LotId, prs.ProductionRunId })
            .HasDatabaseName("IX_ProductionRunSupplies_Active_Lot_ProductionRun")
            .HasFilter("IsDeleted = 0 AND LotId IS NOT NULL");

        // Lets a producer site's supplies be found per run; rows without a site stay out of the
        // index.
        builder.HasIndex(
            prs => new { prs.EggProducerSiteId, prs.ProductionRunId })
            .HasDatabaseName("IX_ProductionRunSupplies_Active_EggProducerSite_ProductionRun")
            .HasFilter("IsDeleted = 0 AND EggProducerSiteId IS NOT NULL");

}
}
