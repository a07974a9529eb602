/*
 * Lot data for printing: codes, egg producer code, production system name, and nullable lay and
 * best-before dates.
 */
namespace Bralebex.Core.Dtos.Print;

public class LotPrintDto
{
    public string Code { get; set; } = string.Empty;
    public string TradeLotCode { get; set; } = string.Empty;
    public DateTime? LayDate { get; set; }
    public string EggProducerCode { get; set; } = string.Empty;
    public DateTime? BestBeforeDate { get; set; }
    public string EggProductionSystemName { get; set; } = string.Empty;
}
