/*
 * DocumentProductionBatch repository adding no members to the base entity contract.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Persistence.Interfaces;

public interface IDocumentProductionBatchRepository : IBaseEntityRepository<DocumentProductionBatch>
{
}
