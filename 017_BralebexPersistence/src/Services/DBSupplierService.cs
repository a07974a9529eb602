/*
 * Saves Supplier entities together with their linked egg producer sites and supplier product types
 * in one transaction, then raises a created or updated event. _saveAsync runs a rule validator and
 * a database-backed validator, detaches Country and both child collections, writes the supplier
 * row, then syncs each collection against what is stored for that supplier. Any failure rolls
 * everything back and rethrows, so no event is raised.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Validators;
using Bralebex.Events.Events;
using Bralebex.Events.Interfaces;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;
using Bralebex.Persistence.Validators;

namespace Bralebex.Persistence.Services;

public class DBSupplierService
    : DBBaseEntityService<Supplier, SupplierFilter>, ISupplierService
{
    /// <summary>
    /// Injected validator used for checks that need database access, unlike SupplierValidator,
    /// which is called statically.
    /// </summary>
    private readonly DBSupplierValidator _dbSupplierValidator;
    private readonly SupplierValidator _supplierValidator = new SupplierValidator();
    private readonly IEggProducerSiteRepository _eggProducerSiteRepository;
    private readonly ISupplierRepository _supplierRepository;
    private readonly ISupplierProductTypeRepository _supplierProductTypeRepository;
    public DBSupplierService(
        AppDbContext dbContext,
        DBSupplierValidator dbSupplierValidator,
        IEggProducerSiteRepository eggProducerSiteRepository,
        ISupplierRepository supplierRepository,
        ISupplierProductTypeRepository supplierProductTypeRepository,
        IEntityEventStore entityEventStore
        )
        : base(dbContext, supplierRepository, entityEventStore )
    {
        _dbSupplierValidator = dbSupplierValidator;
        _eggProducerSiteRepository = eggProducerSiteRepository;
        _supplierRepository = supplierRepository;
        _supplierProductTypeRepository = supplierProductTypeRepository;
    }

    public async Task<Supplier?> FindByCodeAsync(string code, string[]? includes = null)
    {
        return await _supplierRepository.FindByAsync(c => c.Code, code, includes);
    }

    public override async Task<Guid> SaveAsync(Supplier supplier)
    {
        // Newness is read before saving, since the save may give the passed entity an Id.
        bool isNew = supplier.Id == null;
        Guid resultId = await _saveAsync(supplier);
        // Events follow the committed transaction, so listeners only hear of data that was stored.
        if (isNew)
            await _entityEventStore.Raise(new EntityCreatedEvent<Supplier, Guid>(resultId));
        else
            await _entityEventStore.Raise(new EntityUpdatedEvent<Supplier, Guid>(resultId));
        return resultId;
    }

    private async Task<Guid> _saveAsync(Supplier supplier)
    {
        // Do Validate
        ValidationResult validationAttemptResult = SupplierValidator.Validate(supplier);
        if (!validationAttemptResult.IsValid)
        {
            throw new System.Exception($"Fornecedor inválido: {validationAttemptResult.Reason}");
        }

        // Runs after the in-memory rules, so the database is only queried for suppliers that
        // already pass them.
        ValidationResult validationDBResult = await _dbSupplierValidator.Validate(supplier);
        if (!validationDBResult.IsValid)
        {
            throw new System.Exception($"Fornecedor inválido: {validationDBResult.Reason}");
        }


        if (supplier.Country != null)
        {
            // Faço isto para evitar dar erra caso o Country ja exista no dbcontext
            supplier.CountryId = supplier.Country.Id;
            supplier.Country = null;
        }
        // Start transaction
        using var transaction = await _dbContext.Database.BeginTransactionAsync();
        try
        {
            // EggProducerSite para nao interferir
            var eggProducerSites = supplier.EggProducerSites ?? [];
            supplier.EggProducerSites = null;

            // SupplierProductType 
            var supplierProductTypes = supplier.SupplierProductTypes ?? [];
            supplier.SupplierProductTypes = null;


            // A null Id means insert; the repository result replaces supplier so the sync steps
            // below can read its Id.
            if (supplier.Id == null)
            {
                supplier = await _supplierRepository.AddAsync(supplier);
            }
            else
            {
                supplier = await _supplierRepository.UpdateAsync(supplier);
            }

            // Sync EggProducerSites
            await SyncEggProducerSitesAsync(supplier, eggProducerSites);

            // Sync SupplierProductTypes
            await SyncSupplierProductTypes(supplier, supplierProductTypes);

            await transaction.CommitAsync();

            return supplier.Id!.Value;
        }
        catch
        {
            await transaction.RollbackAsync();
            throw;
        }
    }
    /// <summary>
    /// Reconciles which sites point at this supplier. Example: stored sites A and B with incoming A
    /// and C gives recordsToRemove B, which is unlinked, and idsToAssign C, which is linked; A is
    /// left untouched, and incoming sites without an Id are ignored.
    /// </summary>
    private async Task SyncEggProducerSitesAsync(Supplier supplier, List<EggProducerSite> eggProducerSites)
    {
        var supplierId = supplier.Id!.Value;
        var currentSites = (await _eggProducerSiteRepository.GetByAsync(x => x.SupplierId, supplierId)).ToList();

        var incomingIds = eggProducerSites.Where(x => x.Id != null).Select(x => x.Id!.Value).ToHashSet();
        var currentIds = currentSites.Select(x => x.Id!.Value).ToHashSet();

        var recordsToRemove = currentSites.Where(x => !incomingIds.Contains(x.Id!.Value)).ToList();

        // Sites not yet linked to this supplier
        var idsToAssign = incomingIds.Where(id => !currentIds.Contains(id)).ToList();

        foreach (var site in recordsToRemove)
        {
            site.SupplierId = null;
            await _eggProducerSiteRepository.UpdateAsync(site);
        }

        foreach (var siteId in idsToAssign)
        {
            // An incoming Id with no stored site is skipped without error.
            var site = await _eggProducerSiteRepository.FindByIdAsync(siteId, null);
            if (site != null)
            {
                site.SupplierId = supplierId;
                await _eggProducerSiteRepository.UpdateAsync(site);
            }
        }
    }

    /// <summary>
    /// Reconciles stored product types for the supplier: incoming rows without an Id are added,
    /// rows with an Id are updated, and stored rows whose Id is absent from the incoming list are
    /// deleted first.
    /// </summary>
    private async Task SyncSupplierProductTypes(Supplier supplier, List<SupplierProductType> supplierProductTypes)
    {
        // This throw comes after the supplier row was written, but inside _saveAsync's
        // transaction, which its catch rolls back.
        if (supplierProductTypes.GroupBy(ps => ps.ProductTypeId).Any(g => g.Count() > 1))
        {
            throw new InvalidOperationException("Cannot have duplicate ProductTypeId values for the same SupplierProductType.");
        }

        // get all supplierproducttype linked to this supplier
        List<SupplierProductType> supplierProductTypesInDB =
            await _supplierProductTypeRepository.GetByAsync(x => x.SupplierId, supplier.Id!.Value);


        // Records that need to be added in the db
        List<SupplierProductType> recordsToAdd = supplierProductTypes.Where(ps => ps.Id == null).ToList();

        // Records that need to be updated in the db
        List<SupplierProductType> recordsToUpdate = supplierProductTypes.Where(ps => ps.Id != null).ToList();

        // Records that need to be removed from db
        var recordsToRemove = supplierProductTypesInDB
            .ExceptBy<SupplierProductType, Guid?>(recordsToUpdate.Select(ps => ps.Id), ps => ps.Id).ToList(); ;



        // Example: stored ids 1 and 2, with incoming rows of id 2 and one without an id, deletes
        // 1, updates 2 and adds the new row.
        foreach (var supplierProductTypeToRemove in recordsToRemove)
        {
            await _supplierProductTypeRepository.DeleteAsync(supplierProductTypeToRemove);
        }

        foreach (var supplierProductTypeToAdd in recordsToAdd)
        {
            // SupplierId is set from the saved supplier so new rows are attached to it even when
            // the caller left it empty.
            supplierProductTypeToAdd.SupplierId = supplier.Id;
            await SaveSupplierProductTypeAsync(supplierProductTypeToAdd);
        }

        foreach (var supplierProductType in recordsToUpdate)
        {
            supplierProductType.SupplierId = supplier.Id;
            await SaveSupplierProductTypeAsync(supplierProductType);
        }
    }
    /// <summary>
    /// Chooses add or update by Id; it opens no transaction and raises no event, so when called
    /// directly it writes outside _saveAsync's transaction.
    /// </summary>
    public async Task SaveSupplierProductTypeAsync(SupplierProductType supplierProductType)
    {
        if (supplierProductType.Id == null)
        {
            await _supplierProductTypeRepository.AddAsync(supplierProductType);
        }
        else
        {
            await _supplierProductTypeRepository.UpdateAsync(supplierProductType);
        }
    }
}
