using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Events.Interfaces;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;

namespace Bralebex.Persistence.Services;

/// <summary>
/// Adds no behaviour of its own; the filtered list and the change query come from
/// DBBaseEntityService over the document type repository.
/// </summary>
public class DBDocumentTypeService : DBBaseEntityService<DocumentType, DocumentTypeFilter>, IDocumentTypeService
{
    public DBDocumentTypeService(AppDbContext dbContext, IDocumentTypeRepository documentTypeRepository, IEntityEventStore entityEventStore)
        : base(dbContext, documentTypeRepository, entityEventStore)
    {
    }
}
