using System.ComponentModel.DataAnnotations.Schema;
using Bralebex.Core.Enums;
using Bralebex.Core.ValueObjects;

namespace Bralebex.Core.Entities;

/// <summary>
/// Trade lot: the lot code printed for trade, for one production date and producer type.
/// </summary>
public class TradeLot : BaseDbEntity
{
    public string Code { get; set; } = string.Empty;
    public DateTime ProductionDate { get; set; }
    public EggProducerTypeCode EggProducerTypeCode { get; set; }

    /// <summary>
    /// Built from EggProducerTypeCode on each read; only the code is stored.
    /// </summary>
    [NotMapped]
    public EggProducerType EggProducerType => EggProducerType.FromCode(EggProducerTypeCode);
}
