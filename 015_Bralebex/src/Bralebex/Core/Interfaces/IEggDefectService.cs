/*
 * Lists every EggDefect, with optional includes and an includeDeleted flag.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Core.Interfaces;

public interface IEggDefectService
{
	Task<List<EggDefect>> GetAllAsync(string[] includes = null, bool includeDeleted = false);
}
