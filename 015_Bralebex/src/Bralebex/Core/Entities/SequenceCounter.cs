/*
 * Keeps the next number to hand out for one scope, described by a scope type code, optional dates,
 * locations, series, prefix and extension digit, plus a text key and its hash; ConcurrencyVersion
 * fulfils IHasConcurrencyVersion.
 */
using Bralebex.Core.Enums;
using Bralebex.Core.Interfaces;

namespace Bralebex.Core.Entities;

public class SequenceCounter : BaseDbEntity, IHasConcurrencyVersion
{
    public SequenceScopeTypeCode SequenceScopeTypeCode { get; set; }

    public DateTime? ProductionDate { get; set; }
    public Guid? PackingCenterLocationId { get; set; }
    public Guid? SeriesId { get; set; }

    public Guid? DestinationLocationId { get; set; }
    public DateTime? Date { get; set; }
    public string Gs1CompanyPrefix { get; set; }
    public int? ExtensionDigit { get; set; }

    public long NextNumber { get; set; }
    public int ConcurrencyVersion { get; set; }

    /// <summary>
    /// Both default to empty values, never null, before a key is assigned.
    /// </summary>
    public string ScopeKey { get; set; } = string.Empty;
    public byte[] ScopeKeyHash { get; set; } = [];

    public Series Series { get; set; }
    public Location PackingCenterLocation { get; set; }
    public Location DestinationLocation { get; set; }
}
