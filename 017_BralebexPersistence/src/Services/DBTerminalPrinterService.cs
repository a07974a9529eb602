using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.Events.Interfaces;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;
using Microsoft.EntityFrameworkCore.Storage;

namespace Bralebex.Persistence.Services;

/// <summary>
/// The printers each terminal reports, kept in line with the list of printer names it sends.
/// </summary>
public class DBTerminalPrinterService : DBBaseEntityService<TerminalPrinter>, ITerminalPrinterService
{
    private readonly ITerminalPrinterRepository _terminalPrinterRepository;

    public DBTerminalPrinterService(AppDbContext dbContext, ITerminalPrinterRepository terminalPrinterRepository, IEntityEventStore entityEventStore)
        : base(dbContext, terminalPrinterRepository, entityEventStore)
    {
        _terminalPrinterRepository = terminalPrinterRepository;
    }

    /// <summary>
    /// Printers are matched by name: stored names missing from the list are deleted, new names are
    /// added, and names on both sides stay as they are. Returns the terminal's printers afterwards.
    /// </summary>
    public async Task<List<TerminalPrinter>> SyncAllAsync(Guid terminalId, List<string> printers)
    {
        HashSet<string> desiredNames = printers
            .Where(x => !string.IsNullOrWhiteSpace(x))
            .ToHashSet();

        using IDbContextTransaction? transaction = _dbContext.Database.CurrentTransaction == null
            ? await _dbContext.Database.BeginTransactionAsync()
            : null;

        try
        {
            List<TerminalPrinter> currentPrinters = await _terminalPrinterRepository.GetByAsync(x => x.TerminalId, terminalId);
            HashSet<string> currentNames = currentPrinters.Select(x => x.Name).ToHashSet();

            foreach (TerminalPrinter printer in currentPrinters.Where(x => !desiredNames.Contains(x.Name)))
            {
                await _terminalPrinterRepository.DeleteAsync(printer);
            }

            foreach (string name in desiredNames.Where(x => !currentNames.Contains(x)))
            {
                await _terminalPrinterRepository.AddAsync(new TerminalPrinter
                {
                    TerminalId = terminalId,
                    Name = name
                });
            }

            if (transaction != null)
            {
                await transaction.CommitAsync();
            }
        }
        catch
        {
            if (transaction != null)
            {
                await transaction.RollbackAsync();
            }

            throw;
        }

        return await _terminalPrinterRepository.GetByAsync(x => x.TerminalId, terminalId);
    }
}
