using Bralebex.Core.Entities;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;

namespace Bralebex.Persistence.Repositories;

/// <summary>
/// Terminal printers are searched and listed by name.
/// </summary>
public class DBTerminalPrinterRepository : DBBaseEntityRepository<TerminalPrinter>, ITerminalPrinterRepository
{
    public DBTerminalPrinterRepository(AppDbContext dbContext) : base(dbContext)
    {
        SearchFields = [e => e.Name];
        DefaultOrder = [new(e => e.Name)];
    }
}
