using Bralebex.Core.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Bralebex.Persistence.EFCore.Configurations;

/// <summary>
/// The terminals at a location are configured from the terminal side, the egg grader's virtual
/// locations from the egg grader side.
/// </summary>
internal class LocationConfiguration : BaseEntityConfiguration<Location>
{
    public override void Configure(EntityTypeBuilder<Location> builder)
    {
        base.Configure(builder);

        builder.Property(l => l.Name).IsRequired();
        builder.Property(l => l.TypeId).IsRequired();

        // Codes are not unique: the virtual locations of one egg grader share the grader's code.
        builder.HasIndex(l => l.Code, "IX_Locations_Active_Code")
            .HasFilter("IsDeleted = 0");

        builder.HasIndex(l => new { l.ParentId, l.TypeId }, "IX_Locations_Active_Parent_Type")
            .HasFilter("IsDeleted = 0");

        builder.HasIndex(l => new { l.TypeId, l.ParentId }, "IX_Locations_Active_Type_Parent")
            .HasFilter("IsDeleted = 0");

        builder.HasIndex(l => new { l.EggGraderId, l.EggGraderTrackNum }, "IX_Locations_Active_EggGrader_Track")
            .HasFilter("IsDeleted = 0 AND EggGraderId IS NOT NULL");

        builder.HasIndex(l => l.EggProducerSiteId, "IX_Locations_Active_EggProducerSite")
            .HasFilter("IsDeleted = 0 AND EggProducerSiteId IS NOT NULL");

        // Location 1 : N child Locations; NoAction, so a location with children cannot be deleted.
        builder.HasOne(l => l.Parent)
            .WithMany(l => l.Children)
            .HasForeignKey(l => l.ParentId)
            .OnDelete(DeleteBehavior.NoAction);

        builder.HasOne(l => l.Type)
            .WithMany(t => t.Locations)
            .HasForeignKey(l => l.TypeId)
            .OnDelete(DeleteBehavior.NoAction);

        builder.HasOne(l => l.EggProducerSite)
            .WithMany(e => e.Locations)
            .HasForeignKey(l => l.EggProducerSiteId)
            .OnDelete(DeleteBehavior.NoAction);

        builder.HasOne(l => l.Country)
            .WithMany()
            .HasForeignKey(l => l.CountryId)
            .OnDelete(DeleteBehavior.NoAction);
    }
}
