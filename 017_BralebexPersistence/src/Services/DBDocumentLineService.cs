/*
 * Document line service that gets its generic entity operations from DBBaseEntityService, which is
 * given the context, repository and event store, and adds a query for all lines of one document.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;
using Bralebex.Events.Interfaces;


namespace Bralebex.Persistence.Services
{
    public class DBDocumentLineService : DBBaseEntityService<DocumentLine>, IDocumentLineService
    {
        private readonly IDocumentLineRepository _documentLineRepository;


        public DBDocumentLineService(AppDbContext dbContext, IDocumentLineRepository documentLineRepository, IEntityEventStore entityEventStore)
            : base(dbContext, documentLineRepository, entityEventStore)
        {
            _documentLineRepository = documentLineRepository;
        }

        /// <summary>
        /// The optional includes are passed through to the repository, which filters on DocumentId
        /// and returns every matching line.
        /// </summary>
        public async Task<List<DocumentLine>> GetByDocumentIdAsync(Guid documentId, string[]? includes = null)
        {
            return await _documentLineRepository.GetByAsync(dl => dl.DocumentId, documentId, includes);
        }
    }
}
