/*
 * Adds two asynchronous methods that return the next box code as a string, one for manual boxes
 * and one for simulated boxes.
 */
using System.Threading.Tasks;
using Bralebex.Core.Entities;

namespace Bralebex.Persistence.Interfaces;

public interface IProductionRunBoxRepository : IBaseEntityRepository<ProductionRunBox>
{
    public Task<string> GetNextManualBoxCodeAsync();

    public Task<string> GetNextSimulatedBoxCodeAsync();
}
