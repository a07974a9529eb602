/*
 * DocumentStatusChange repository; it declares nothing beyond the base contract.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Persistence.Interfaces;

public interface IDocumentStatusChangeRepository : IBaseEntityRepository<DocumentStatusChange>
{
}
