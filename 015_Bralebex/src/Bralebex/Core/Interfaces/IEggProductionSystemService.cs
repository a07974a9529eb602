/*
 * Declares read-only access to EggProductionSystem records: a full list and a list of those
 * updated since a DateTime.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Core.Interfaces;

public interface IEggProductionSystemService
{
    Task<List<EggProductionSystem>> GetAllAsync(string[] includes = null, bool includeDeleted = false);
    Task<List<EggProductionSystem>> GetUpdatedSinceAsync(DateTime dateTime, string[] includes = null, bool includeDeleted = false);
}
