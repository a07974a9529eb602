/*
 * Declares the production-run part of the hub contract as asynchronous calls, each addressing a
 * run by its Guid except saving, which takes a whole run and returns a Guid.
 */
using System;
using System.Threading.Tasks;
using Bralebex.Core.Entities;
using PolyType;

namespace Bralebex.Core.Interfaces;

public partial interface IApiHub
{
    /// <summary>
    /// The result is nullable, so callers must handle a call that yields no Guid.
    /// </summary>
    Task<Guid?> ProductionRun_ReopenLastAsync(Guid productionRunId);
    Task ProductionRun_FinalizeProductionRunAsync(Guid productionRunId, bool returnAllReplenishments);
    Task<Guid> ProductionRun_SaveAsync(ProductionRun productionRun);
    Task ProductionRun_DeleteAsync(Guid productionRunId);
    /// <summary>
    /// Supply calls take the run id plus either the new supply object or an existing supply's id.
    /// </summary>
    Task ProductionRun_AddSupplyAsync(Guid productionRunId, ProductionRunSupply productionRunSupply);
    Task ProductionRun_RemoveSupplyAsync(Guid productionRunId, Guid productionRunSupplyId);
    Task ProductionRun_ActivateSupplyAsync(Guid productionRunId, Guid productionRunSupplyId);
    Task ProductionRun_MoveSupplyUpAsync(Guid productionRunId, Guid productionRunSupplyId);
}
