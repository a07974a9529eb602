/*
 * Declares part of the hub contract for production runs; each member takes the run id first and
 * returns a Task, to reorder supplies or to add, update, start or pause products.
 */
using System;
using System.Threading.Tasks;
using Bralebex.Core.Entities;

namespace Bralebex.Core.Interfaces;

public partial interface IApiHub
{
    Task ProductionRun_MoveSupplyUpAsync(Guid productionRunId, Guid productionRunSupplyId);

    Task ProductionRun_MoveSupplyDownAsync(Guid productionRunId, Guid productionRunSupplyId);

    /// <summary>
    /// Add and update pass the whole product entity, while start and pause name the product only by
    /// its id.
    /// </summary>
    Task ProductionRun_AddProductAsync(Guid productionRunId, ProductionRunProduct productionRunProduct);

    Task ProductionRun_UpdateProductAsync(Guid productionRunId, ProductionRunProduct productionRunProduct);

    Task ProductionRun_StartProductAsync(Guid productionRunId, Guid productionRunProductId);

    Task ProductionRun_PauseProductAsync(Guid productionRunId, Guid productionRunProductId);
}
