/*
 * BackofficeDocumentTypeSeriesDefault rows use the base contract's reads, writes and syncs
 * unchanged.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Persistence.Interfaces;

public interface IBackofficeDocumentTypeSeriesDefaultRepository : IBaseEntityRepository<BackofficeDocumentTypeSeriesDefault>
{
}
