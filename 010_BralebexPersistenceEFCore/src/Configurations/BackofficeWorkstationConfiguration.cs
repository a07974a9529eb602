/*
 * Maps the backoffice workstation entity: the shared base mapping plus length limits on the
 * machine identity and four printer name columns, and an index for lookups by machine id.
 */
using Bralebex.Core.Entities;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Bralebex.Persistence.EFCore.Configurations;

/// <summary>
/// Configuração EF Core para <see cref="BackofficeWorkstation"/>.
/// </summary>
internal class BackofficeWorkstationConfiguration : BaseEntityConfiguration<BackofficeWorkstation>
{
    /// <inheritdoc />
    public override void Configure(EntityTypeBuilder<BackofficeWorkstation> builder)
    {
        base.Configure(builder);

        // MachineId has no IsRequired, so it may be null while MachineName must always be set.
        builder
            .Property(w => w.MachineId)
            .HasMaxLength(256);

        builder
            .Property(w => w.MachineName)
            .IsRequired()
            .HasMaxLength(256);

        builder
            .Property(w => w.DocumentPrinterName)
            .HasMaxLength(512);

        builder
            .Property(w => w.PalletLabelsPrinterName)
            .HasMaxLength(512);

        builder
            .Property(w => w.ProductLabelsPrinterName)
            .HasMaxLength(512);

        builder
            .Property(w => w.StockListingPrinterName)
            .HasMaxLength(512);

        // Non-unique, so several workstation rows may share one MachineId.
        builder
            .HasIndex(w => w.MachineId);
    }
}
