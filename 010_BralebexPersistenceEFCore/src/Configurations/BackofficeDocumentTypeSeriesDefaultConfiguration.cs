/*
 * Maps the row that sets which series a backoffice configuration uses for one document type: all
 * three keys are required, none of its relationships cascade deletes, and a filtered unique index
 * keeps one live row per pair.
 */
using Bralebex.Core.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Bralebex.Persistence.EFCore.Configurations;

/// <summary>
/// Configuração EF Core para <see cref="BackofficeDocumentTypeSeriesDefault"/>.
/// </summary>
internal class BackofficeDocumentTypeSeriesDefaultConfiguration : BaseEntityConfiguration<BackofficeDocumentTypeSeriesDefault>
{
    /// <inheritdoc />
    public override void Configure(EntityTypeBuilder<BackofficeDocumentTypeSeriesDefault> builder)
    {
        base.Configure(builder);

        builder
            .Property(r => r.BackofficeConfigurationId)
            .IsRequired();

        builder
            .Property(r => r.DocumentTypeId)
            .IsRequired();

        builder
            .Property(r => r.SeriesId)
            .IsRequired();

        builder
            .HasOne(r => r.DocumentType)
            .WithMany()
            .HasForeignKey(r => r.DocumentTypeId)
            .OnDelete(DeleteBehavior.NoAction);

        builder
            .HasOne(r => r.Series)
            .WithMany()
            .HasForeignKey(r => r.SeriesId)
            .OnDelete(DeleteBehavior.NoAction);

        // The IsDeleted = 0 filter lets soft-deleted rows repeat a pair: configuration 5 with
        // document type 2 may exist deleted any number of times but only once undeleted.
        builder
            .HasIndex(r => new { r.BackofficeConfigurationId, r.DocumentTypeId }, "IX_BackofficeDocumentTypeSeriesDefaults_Active_Configuration_DocumentType")
            .IsUnique()
            .HasFilter("IsDeleted = 0");
    }
}
