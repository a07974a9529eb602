/*
 * Sets column rules for egg grading result rows: two required keys, numeric precision for quantity
 * and mass, and NoAction links to the producer site, egg size and defect lookups. The link to the
 * owning Document is configured on the Document side.
 */
using Bralebex.Core.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Bralebex.Persistence.EFCore.Configurations;

/// <summary>
/// Configures the <see cref="DocumentEggGradingResult"/> entity.
/// </summary>
internal class DocumentEggGradingResultConfiguration : BaseEntityConfiguration<DocumentEggGradingResult>
{
    /// <inheritdoc />
    public override void Configure(EntityTypeBuilder<DocumentEggGradingResult> builder)
    {
        base.Configure(builder);

        // Only makes DocumentId NOT NULL. The relationship to Document is declared through its
        // DocumentEggGradingResults collection.
        builder.Property(e => e.DocumentId)
                  .IsRequired()
               ;

        builder.Property(e => e.EggProducerSiteId)
               .IsRequired()
               ;

        // Precision 18 with scale 6 gives 12 integer digits and 6 decimals, for example
        // 999999999999.999999. MassKg uses the same pair.
        builder.Property(d => d.Quantity)
               .HasPrecision(18, 6)
              .HasColumnType("NUMERIC");

        builder.Property(d => d.MassKg)
               .HasPrecision(18, 6)
              .HasColumnType("NUMERIC");

        builder.HasOne(c => c.EggProducerSite)
               .WithMany()
               .HasForeignKey(c => c.EggProducerSiteId)
               .OnDelete(DeleteBehavior.NoAction)
               ;

        // Has no IsRequired call, so whether a size is mandatory follows the nullability of
        // EggSizeId. The defect link below works the same way.
        builder.HasOne(c => c.EggSize)
               .WithMany()
                .HasForeignKey(c => c.EggSizeId)
               .OnDelete(DeleteBehavior.NoAction)
               ;

        builder.HasOne(c => c.EggDefect)
               .WithMany()
               .HasForeignKey(c => c.EggDefectId)
               .OnDelete(DeleteBehavior.NoAction)
               ;
    }

}
