/*
 * Saves a terminal template and its screen rows inside one database transaction, then raises a
 * created or updated event. AddAsync and UpdateAsync both go through _saveAsync. _saveAsync
 * detaches the screen list and adds or updates the template depending on whether its Id is null.
 * It then calls SyncTerminalTemplateScreens to reconcile the stored screens with the incoming
 * list. Any exception rolls everything back and is rethrown, so no event is raised for a failed
 * save.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.Events.Events;
using Bralebex.Events.Interfaces;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Storage;

namespace Bralebex.Persistence.Services;

public class DBTerminalTemplateService : DBBaseEntityService<TerminalTemplate>, ITerminalTemplateService
{
    private readonly ITerminalTemplateRepository _terminalTemplateRepository;
    private readonly ITerminalTemplateScreenRepository _terminalTemplateScreenRepository;
    public DBTerminalTemplateService(AppDbContext dbContext, ITerminalTemplateRepository terminalTemplateRepository, ITerminalTemplateScreenRepository terminalTemplateScreenRepository, IEntityEventStore entityEventStore) : base(
dbContext, terminalTemplateRepository, entityEventStore)
    {
        _terminalTemplateRepository = terminalTemplateRepository;
        _terminalTemplateScreenRepository = terminalTemplateScreenRepository;
    }
    /// <summary>
    /// Whether the template is inserted or updated is decided inside _saveAsync from Id, not by
    /// which public method runs; this method only chooses the created event.
    /// </summary>
    public override async Task<Guid> AddAsync(TerminalTemplate terminalTemplate)
    {
        Guid id = await _saveAsync(terminalTemplate);
        await _entityEventStore.Raise(new EntityCreatedEvent<TerminalTemplate, Guid>(id));        
        return id;
    }

    public override async Task<Guid> UpdateAsync(TerminalTemplate terminalTemplate)
    {
        Guid id = await _saveAsync(terminalTemplate);
        await _entityEventStore.Raise(new EntityUpdatedEvent<TerminalTemplate, Guid>(id));
        return id;
    }
    private async Task<Guid> _saveAsync(TerminalTemplate terminalTemplate)
    {
        using IDbContextTransaction transaction = await _dbContext.Database.BeginTransactionAsync();
        try
        {
            // A null screen list counts as empty, so saving a template with null screens deletes
            // all of its stored screens during the sync.
            List<TerminalTemplateScreen> terminalTemplateScreens = terminalTemplate.TerminalTemplateScreens ?? new List<TerminalTemplateScreen>();

            // Clearing the collection keeps the template repository call to the template row
            // alone; its children are written afterwards, one by one, by
            // SyncTerminalTemplateScreens.
            terminalTemplate.TerminalTemplateScreens = null;
            if (terminalTemplate.Id == null)
            {
                // The returned instance replaces the local one, and its Id feeds the sync and the
                // return value; if it were still null, .Value would throw and trigger the
                // rollback.
                terminalTemplate = await _terminalTemplateRepository.AddAsync(terminalTemplate);
            }
            else
            {
                terminalTemplate = await _terminalTemplateRepository.UpdateAsync(terminalTemplate);
            }

            // This runs after the template save, so a newly inserted template already has the Id
            // that its new screens need.
            await SyncTerminalTemplateScreens(terminalTemplate, terminalTemplateScreens);

            await transaction.CommitAsync();
            return terminalTemplate.Id.Value;
        }
        catch
        {
            // Rolls back the template change and any screen deletes, adds or updates made so far,
            // then rethrows the original exception unchanged.
            await transaction.RollbackAsync();
            throw;
        }
    }

    /// <summary>
    /// Example: stored screens A, B and C, incoming B (with Id) and D (Id null), gives A and C
    /// deleted, D added and B updated.
    /// </summary>
    private async Task SyncTerminalTemplateScreens(TerminalTemplate terminalTemplate, List<TerminalTemplateScreen> terminalTemplateScreens)
    {
        // All screens are loaded and then filtered in memory to those belonging to this template.
        List<TerminalTemplateScreen> currentTerminalTemplateScreens = (await _terminalTemplateScreenRepository.GetAllAsync())
            .Where(tts => tts.TerminalTemplateId == terminalTemplate.Id)
            .ToList();
        List<TerminalTemplateScreen> terminalTemplateScreensToAdd = terminalTemplateScreens
            .Where(ps => ps.Id == null)
            .ToList();
        List<TerminalTemplateScreen> terminalTemplateScreensToUpdate = terminalTemplateScreens
            .Where(ps => ps.Id != null)
            .ToList();
        // Stored screens whose Id is absent from the incoming list are deleted; an incoming screen
        // with an Id not stored for this template is still treated as an update.
        List<TerminalTemplateScreen> terminalTemplateScreensToRemove = currentTerminalTemplateScreens
            .ExceptBy(
                terminalTemplateScreensToUpdate
                .Select(ps => ps.Id), cps => cps.Id)
            .ToList();

        foreach (TerminalTemplateScreen terminalTemplateScreen in terminalTemplateScreensToRemove)
        {
            await _terminalTemplateScreenRepository.DeleteAsync(terminalTemplateScreen);
        }
        // Add new rows
        foreach (TerminalTemplateScreen terminalTemplateScreen in terminalTemplateScreensToAdd)
        {
            // New rows take the template's Id so they attach to it.
            terminalTemplateScreen.TerminalTemplateId = terminalTemplate.Id;
            await SaveTerminalTemplateScreenAsync(terminalTemplateScreen);
        }
        // Update existing ones
        foreach (TerminalTemplateScreen terminalTemplateScreen in terminalTemplateScreensToUpdate)
        {
            // Existing rows are also reassigned to this template, overriding whatever
            // TerminalTemplateId they arrived with.
            terminalTemplateScreen.TerminalTemplateId = terminalTemplate.Id;
            await SaveTerminalTemplateScreenAsync(terminalTemplateScreen);
        }
    }
    /// <summary>
    /// The return value is not used by the sync loops.
    /// </summary>
    private async Task<TerminalTemplateScreen> SaveTerminalTemplateScreenAsync(TerminalTemplateScreen terminalTemplateScreen)
    {
        // Capturar el componente si vino en el objeto
        if (terminalTemplateScreen.TerminalScreen != null)
        {
            // An already-set TerminalScreenId wins over the nested screen's Id.
            if (terminalTemplateScreen.TerminalScreenId == null)
            {
                terminalTemplateScreen.TerminalScreenId = terminalTemplateScreen.TerminalScreen.Id;
            }
        }
        // Remover el componente aunque exista para que no EF lo considere un component nuevo
        terminalTemplateScreen.TerminalScreen = null;

        if (terminalTemplateScreen.Id == null)
        {
            terminalTemplateScreen = await _terminalTemplateScreenRepository.AddAsync(terminalTemplateScreen);
        }
        else
        {
            terminalTemplateScreen = await _terminalTemplateScreenRepository.UpdateAsync(terminalTemplateScreen);
        }
        return terminalTemplateScreen;
    }
}
