/*
 * Records a backoffice machine by its name and machine id, when it was last seen, and an optional
 * printer name for each kind of print job.
 */
namespace Bralebex.Core.Entities;

using Bralebex.Core.Common;


public class BackofficeWorkstation
    : BaseDbEntity
{
    public string MachineName
    { get; set; }
        = string.Empty;

    /// <summary>
    /// Initialised to null!, so MachineId must be assigned before the entity is saved or read.
    /// </summary>
    public string MachineId
    { get; set; } = null!;

    public DateTime LastSeenAt
    { get; set; }

    public string? DocumentPrinterName
    { get; set; }

    public string? PalletLabelsPrinterName
    { get; set; }
    public string? ProductLabelsPrinterName { get; set; }
    public string? StockListingPrinterName { get; set; }
}
