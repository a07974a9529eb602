using Bralebex.Core.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Bralebex.Persistence.EFCore.Configurations;

/// <summary>
/// Maps a run of an egg grader with its products, supplies and production batches.
/// </summary>
internal class ProductionRunConfiguration : BaseEntityConfiguration<ProductionRun>
{
    public override void Configure(EntityTypeBuilder<ProductionRun> builder)
    {
        base.Configure(builder);

        builder.Property(r => r.Date).IsRequired();
        builder.Property(r => r.StartDateTime).IsRequired();

        // NoAction on every lookup: a grader, location or status still used by a run cannot be
        // deleted.
        builder.HasOne(r => r.EggGrader)
            .WithMany()
            .HasForeignKey(r => r.EggGraderId)
            .OnDelete(DeleteBehavior.NoAction);

        builder.HasOne(r => r.PackingCenterLocation)
            .WithMany()
            .HasForeignKey(r => r.PackingCenterLocationId)
            .OnDelete(DeleteBehavior.NoAction);

        builder.HasOne(r => r.OriginLocation)
            .WithMany()
            .HasForeignKey(r => r.OriginLocationId)
            .OnDelete(DeleteBehavior.NoAction);

        builder.HasOne(r => r.DestinationLocation)
            .WithMany()
            .HasForeignKey(r => r.DestinationLocationId)
            .OnDelete(DeleteBehavior.NoAction);

        builder.HasOne(r => r.ProductionRunStatus)
            .WithMany()
            .HasForeignKey(r => r.ProductionRunStatusId)
            .OnDelete(DeleteBehavior.NoAction);

        // -- Relationship: child ProductionRunProducts and ProductionRunSupplies (Cascade via EF)
        builder.HasMany(r => r.ProductionRunProducts)
            .WithOne(p => p.ProductionRun)
            .HasForeignKey(p => p.ProductionRunId)
            .OnDelete(DeleteBehavior.Cascade);

        builder.HasMany(r => r.ProductionRunSupplies)
            .WithOne()
            .HasForeignKey(s => s.ProductionRunId)
            .OnDelete(DeleteBehavior.Cascade);

        // Batches are referenced by lots and documents, so they are never removed with the run.
        builder.HasMany(r => r.ProductionBatches)
            .WithOne(b => b.ProductionRun)
            .HasForeignKey(b => b.ProductionRunId)
            .OnDelete(DeleteBehavior.NoAction);

        builder.HasIndex(r => new { r.EggGraderId, r.Date }, "IX_ProductionRuns_Active_EggGrader_Date")
            .HasFilter("IsDeleted = 0");

        builder.HasIndex(r => new { r.EggGraderId, r.EndDateTime }, "IX_ProductionRuns_Active_EggGrader_EndDateTime")
            .HasFilter("IsDeleted = 0");

        builder.HasIndex(r => new { r.ProductionRunStatusId, r.Date }, "IX_ProductionRuns_Active_Status_Date")
            .HasFilter("IsDeleted = 0");
    }
}
