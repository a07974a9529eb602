/*
 * Maps the backoffice configuration entity on top of the shared base mapping, linking it to one
 * required default series and to its list of per-document-type series defaults, with neither
 * relationship cascading deletes.
 */
using Bralebex.Core.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Bralebex.Persistence.EFCore.Configurations;

/// <summary>
/// Configuração EF Core para <see cref="BackofficeConfiguration"/>.
/// </summary>
internal class BackofficeConfigurationConfiguration : BaseEntityConfiguration<BackofficeConfiguration>
{
    /// <inheritdoc />
    public override void Configure(EntityTypeBuilder<BackofficeConfiguration> builder)
    {
        base.Configure(builder);

        builder
            .HasOne(c => c.DefaultSeries)
            .WithMany()
            .HasForeignKey(c => c.DefaultSeriesId)
            .IsRequired()
            .OnDelete(DeleteBehavior.NoAction);

        // WithOne has no navigation, so default rows reach their configuration only through
        // BackofficeConfigurationId.
        builder
            .HasMany(c => c.DocumentTypeSeriesDefaults)
            .WithOne()
            .HasForeignKey(r => r.BackofficeConfigurationId)
            .OnDelete(DeleteBehavior.NoAction);
    }
}
