/*
 * DocumentEggGradingResult repository using the base contract's members unchanged.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Persistence.Interfaces;

public interface IDocumentEggGradingResultRepository : IBaseEntityRepository<DocumentEggGradingResult>
{
}
