/*
 * Persists terminals together with their document template rules and quick locations, and raises
 * created or updated events for them. AddAsync and UpdateAsync share _saveAsync. It replaces each
 * loaded related object with its id, validates the terminal type and series, then saves the
 * terminal and synchronises both child lists with what is stored, all inside one database
 * transaction. An event is raised only when that save returns normally. The two public child save
 * methods can also be called on their own, outside that transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Events.Events;
using Bralebex.Events.Interfaces;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;
namespace Bralebex.Persistence.Services;

/// <summary>
/// The same terminal repository instance goes to the base service and to _terminalRepository. The
/// series and child repositories are used only for validation and child synchronisation.
/// </summary>
public class DBTerminalService(AppDbContext dbContext, ITerminalRepository terminalRepository, ISeriesRepository seriesRepository, ITerminalDocumentTemplateRuleRepository terminalDocumentTemplateRuleRepository, ITerminalQuickLocationRepository terminalQuickLocationRepository, IEntityEventStore entityEventStore) : DBBaseEntityService<Terminal, TerminalFilter>(dbContext, terminalRepository, entityEventStore), ITerminalService
{
    private readonly ITerminalRepository _terminalRepository = terminalRepository;
    private readonly ISeriesRepository _seriesRepository = seriesRepository;
    private readonly ITerminalDocumentTemplateRuleRepository _terminalDocumentTemplateRuleRepository = terminalDocumentTemplateRuleRepository;
    private readonly ITerminalQuickLocationRepository _terminalQuickLocationRepository = terminalQuickLocationRepository;
    
    public async Task<Terminal> FindByCodeAsync(string code, string[]? includes = null)
    {
        return await _terminalRepository.FindByAsync(x => x.Code, code, includes);
    }

    public async Task<List<Terminal>> GetByTerminalTypeCodeAsync(string terminalTypeCode, string[]? includes = null)
    {
        return await _terminalRepository.GetByTerminalTypeCodeAsync(terminalTypeCode, includes);
    }    
        
    public override async Task<Guid> AddAsync(Terminal terminal)
    {
        var result = await _saveAsync(terminal);
        // Raised after _saveAsync returns, so a failed validation or a rolled-back save throws
        // before any event is raised.
        await _entityEventStore.Raise<EntityCreatedEvent<Terminal, Guid>>(new EntityCreatedEvent<Terminal, Guid>(result));
        return result;
    }

    public override async Task<Guid> UpdateAsync(Terminal terminal)
    {
        var result = await _saveAsync(terminal);
        await _entityEventStore.Raise<EntityUpdatedEvent<Terminal, Guid>>(new EntityUpdatedEvent<Terminal, Guid>(result));
        return result;
    }

    private async Task<Guid> _saveAsync(Terminal terminal)
    {        
        if (terminal == null)
            throw new ArgumentNullException(nameof(terminal));

        // Each loaded navigation object is copied into its foreign key id and then cleared, so the
        // repository receives the terminal with ids only. When a navigation is null, the terminal
        // keeps whatever foreign key value it already had.
        if (terminal.EggGrader != null)
        {
            terminal.EggGraderId= terminal.EggGrader.Id;
            terminal.EggGrader = null;
        }
        
        if (terminal.ComponentLocation != null)
        {
            terminal.ComponentLocationId= terminal.ComponentLocation.Id;
            terminal.ComponentLocation = null;
        }
        
        if (terminal.FinishedProductLocation != null)
        {
            terminal.FinishedProductLocationId= terminal.FinishedProductLocation.Id;
            terminal.FinishedProductLocation = null;
        }
        
        if (terminal.Location != null)
        {
            terminal.LocationId= terminal.Location.Id;
            terminal.Location = null;
        }
        
        if (terminal.Series != null)
        {
            terminal.SeriesId= terminal.Series.Id;
            terminal.Series = null;
        }
        
        if (terminal.TerminalTemplate != null)
        {
            terminal.TerminalTemplateId= terminal.TerminalTemplate.Id;
            terminal.TerminalTemplate = null;
        }

        if (terminal.TerminalType != null)
        {
            terminal.TerminalTypeId= terminal.TerminalType.Id;
            terminal.TerminalType = null;
        }
        
        // Validation runs on the ids just copied and before the transaction begins, so an invalid
        // terminal throws with no database work to roll back.
        await ValidateAsync(terminal);
        using var transaction = await _dbContext.Database.BeginTransactionAsync();
        try
        {
            // The child lists are detached before the terminal is saved and are synced afterwards,
            // once the terminal has an Id. A null list counts as empty, which makes the sync
            // delete every stored child of this terminal.
            var terminalDocumentTemplateRules = terminal.TerminalDocumentTemplateRules ?? [];
            terminal.TerminalDocumentTemplateRules = null;

            var terminalQuickLocations = terminal.TerminalQuickLocations ?? [];
            terminal.TerminalQuickLocations = null;

            // A null Id means a new terminal. The returned entity replaces the local reference, so
            // the Id used below comes from what the repository saved.
            if (terminal.Id == null)
                terminal = await _terminalRepository.AddAsync(terminal);
            else
                terminal = await _terminalRepository.UpdateAsync(terminal);

            await SyncTerminalDocumentTemplateRules(terminal, terminalDocumentTemplateRules);
            await SyncTerminalQuickLocations(terminal, terminalQuickLocations);

            await transaction.CommitAsync();

            // Relies on the repository having set Id on the entity returned from AddAsync or
            // UpdateAsync.
            return terminal.Id!.Value;
        }
        catch
        {
            // A failure while saving or syncing also undoes the terminal write, and the original
            // exception is then rethrown to the caller.
            await transaction.RollbackAsync();
            throw;
        }
    }
    
    protected override async Task ValidateCreateAsync(Terminal terminal)
    {
        await ValidateAsync(terminal);
    }

    protected override async Task ValidateUpdateAsync(Terminal terminal)
    {
        await ValidateAsync(terminal);
    }
    
    /// <summary>
    /// A terminal type is always required, and a series is required unless the type is the print
    /// server. A given series must exist, and its IsOffline must match whether the type is the egg
    /// house type. For example, an egg house terminal with an online series throws
    /// InvalidOperationException, and a print server that has a series must use an online one.
    /// </summary>
    protected async Task ValidateAsync(Terminal terminal)
    {
        if (terminal.TerminalTypeId == null)
            throw new ArgumentNullException(nameof(terminal.TerminalTypeId));
        
        if (terminal.TerminalTypeId != TerminalType.PrintServerId && terminal.SeriesId == null)
            throw new ArgumentNullException(nameof(terminal.SeriesId));
        
        // Only print server terminals can reach here without a series, and they skip the series
        // checks.
        if (terminal.SeriesId == null)
            return;
        
        var series = await _seriesRepository.FindByIdAsync(terminal.SeriesId.Value);
        if (series == null)
            throw new ArgumentException("Série não encontrada", nameof(terminal.SeriesId));

        var expectedIsOffline = terminal.TerminalTypeId == TerminalType.EggHouseId;
        if (series.IsOffline != expectedIsOffline)
            throw new InvalidOperationException(
                expectedIsOffline
                    ? "Um terminal offline só pode utilizar uma série offline."
                    : "Um terminal online só pode utilizar uma série online.");
    }

    private async Task SyncTerminalDocumentTemplateRules(Terminal terminal, List<TerminalDocumentTemplateRule> terminalDocumentTemplateRules)
    {
        var existing = await _terminalDocumentTemplateRuleRepository.GetByAsync(x => x.TerminalId, terminal.Id!.Value);
        // Incoming records without an Id are treated as new and those with an Id as updates.
        var recordsToAdd = terminalDocumentTemplateRules.Where(ps => !ps.Id.HasValue).ToList();
        var recordsToUpdate = terminalDocumentTemplateRules.Where(ps => ps.Id.HasValue).ToList();
        // Stored rows whose Id matches no incoming update are deleted. For example, with A, B and
        // C stored and B plus one new record incoming, A and C are deleted, the new record is
        // added and B is updated.
        var recordsToDelete = existing.ExceptBy(recordsToUpdate.Select(ps => ps.Id), cps => cps.Id).ToList();
        
        foreach (var recordTodDelete in recordsToDelete)
            await _terminalDocumentTemplateRuleRepository.DeleteAsync(recordTodDelete);

        // TerminalId is set from the saved terminal, so children of a newly added terminal point
        // to its newly assigned Id.
        foreach (var recordTodAdd in recordsToAdd)
        {
            recordTodAdd.TerminalId = terminal.Id;
            await SaveTerminalDocumentTemplateRuleAsync(recordTodAdd);
        }
        
        foreach (var recordTodUpdate in recordsToUpdate)
        {
            recordTodUpdate.TerminalId = terminal.Id;
            await SaveTerminalDocumentTemplateRuleAsync(recordTodUpdate);
        }
    }


    
    /// <summary>
    /// Copies DocumentType and PrinterTerminal into their ids and clears them, then adds the rule
    /// when Id is null or calls AddOrUpdateAsync otherwise. It opens no transaction of its own.
    /// </summary>
    public async Task SaveTerminalDocumentTemplateRuleAsync(TerminalDocumentTemplateRule terminalDocumentTemplateRules)
    {
        if (terminalDocumentTemplateRules.DocumentType != null)
        {
            terminalDocumentTemplateRules.DocumentTypeId= terminalDocumentTemplateRules.DocumentType.Id;
            terminalDocumentTemplateRules.DocumentType = null;
        }

        if (terminalDocumentTemplateRules.PrinterTerminal != null)
        {
            terminalDocumentTemplateRules.PrinterTerminalId= terminalDocumentTemplateRules.PrinterTerminal.Id;
            terminalDocumentTemplateRules.PrinterTerminal = null;
        }

        if (terminalDocumentTemplateRules.Id == null)
            await _terminalDocumentTemplateRuleRepository.AddAsync(terminalDocumentTemplateRules);
        else
            await _terminalDocumentTemplateRuleRepository.AddOrUpdateAsync(terminalDocumentTemplateRules);
    }

    /// <summary>
    /// Runs the same delete, add, then update pass as SyncTerminalDocumentTemplateRules, here on
    /// quick locations keyed by TerminalId.
    /// </summary>
    private async Task SyncTerminalQuickLocations(Terminal terminal, List<TerminalQuickLocation> terminalQuickLocations)
    {
        var existing = await _terminalQuickLocationRepository.GetByAsync(x => x.TerminalId, terminal.Id!.Value);
        var recordsToAdd = terminalQuickLocations.Where(ps => !ps.Id.HasValue).ToList();
        var recordsToUpdate = terminalQuickLocations.Where(ps => ps.Id.HasValue).ToList();
        var recordsToDelete = existing.ExceptBy(recordsToUpdate.Select(ps => ps.Id), cps => cps.Id).ToList();

        foreach (var recordTodDelete in recordsToDelete)
            await _terminalQuickLocationRepository.DeleteAsync(recordTodDelete);

        foreach (var recordTodAdd in recordsToAdd)
        {
            recordTodAdd.TerminalId = terminal.Id;
            await SaveTerminalQuickLocationAsync(recordTodAdd);
        }

        foreach (var recordTodUpdate in recordsToUpdate)
        {
            recordTodUpdate.TerminalId = terminal.Id;
            await SaveTerminalQuickLocationAsync(recordTodUpdate);
        }
    }

    /// <summary>
    /// Copies Location into LocationId before saving and picks add or AddOrUpdateAsync by Id,
    /// mirroring SaveTerminalDocumentTemplateRuleAsync.
    /// </summary>
    public async Task SaveTerminalQuickLocationAsync(TerminalQuickLocation terminalQuickLocation)
    {
        if (terminalQuickLocation.Location != null)
        {
            terminalQuickLocation.LocationId = terminalQuickLocation.Location.Id;
            terminalQuickLocation.Location = null;
        }

        if (terminalQuickLocation.Id == null)
            await _terminalQuickLocationRepository.AddAsync(terminalQuickLocation);
        else
            await _terminalQuickLocationRepository.AddOrUpdateAsync(terminalQuickLocation);
    }
}
