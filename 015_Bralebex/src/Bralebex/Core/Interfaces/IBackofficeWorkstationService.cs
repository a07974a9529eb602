/*
 * Workstation lookups by id, by machine id string (which returns a list), or in full, plus a
 * SaveAsync that returns a Guid.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Core.Interfaces;

public interface IBackofficeWorkstationService
{
	Task<BackofficeWorkstation> FindByIdAsync(Guid workstationId);
	Task<List<BackofficeWorkstation>> GetByMachineIdAsync(string machineId);
	Task<List<BackofficeWorkstation>> GetAllAsync();

	Task<Guid> SaveAsync(BackofficeWorkstation workstation);
}
