/*
 * Saves a pack specification and its child rows inside one database transaction, then raises a
 * created or updated entity event. The save cuts the object graph apart: navigation properties are
 * copied into foreign-key ids and set to null, child lists are taken off the root, and the root is
 * written first so its Id exists. Then each child list is synced against the stored rows: rows
 * whose ids are missing from the incoming list are deleted, rows with no Id are added and the rest
 * are updated. Levels sync their own materials the same way after each level is saved.
 */
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Entities;
using Bralebex.Persistence.Interfaces;
using Bralebex.Events.Interfaces;
using Bralebex.Events.Events;

namespace Bralebex.Persistence.Services;

/// <summary>
/// Inherits generic entity handling from the base service and overrides add and update so child
/// collections are saved with the root.
/// </summary>
public class DBPackSpecService :
    DBBaseEntityService<PackSpec>,
    IPackSpecService
{
    private readonly IPackSpecLevelRepository _packSpecLevelRepository;
    private readonly IPackSpecMaterialRepository _packSpecMaterialRepository;
    private readonly IPackSpecOperationTypeRepository _packSpecOperationTypeRepository;
    private readonly IPackSpecProductRepository _packSpecProductRepository;
    /// <summary>
    /// Also passed to the base constructor, so base methods and this class use the same repository
    /// instance.
    /// </summary>
    private readonly IPackSpecRepository _packSpecRepository;

    public DBPackSpecService(
        AppDbContext dbContext,
        IPackSpecLevelRepository packSpecLevelRepository,
        IPackSpecMaterialRepository packSpecMaterialRepository,
        IPackSpecOperationTypeRepository packSpecOperationTypeRepository,
        IPackSpecProductRepository packSpecProductRepository,
        IPackSpecRepository packSpecRepository,
        IEntityEventStore entityEventStore
    ) : base(
        dbContext,
        packSpecRepository,
        entityEventStore
    )
    {
        _packSpecLevelRepository = packSpecLevelRepository;
        _packSpecMaterialRepository = packSpecMaterialRepository;
        _packSpecOperationTypeRepository = packSpecOperationTypeRepository;
        _packSpecProductRepository = packSpecProductRepository;
        _packSpecRepository = packSpecRepository;
    }


    /// <summary>
    /// Looks up a single pack specification by its Code value; includes names the related data to
    /// load, if any.
    /// </summary>
    public async Task<PackSpec?> FindByCodeAsync(
        string code,
        string[]? includes = null
    ) => await _packSpecRepository.FindByAsync(x => x.Code, code, includes);

    /// <summary>
    /// The event is raised only after _saveAsync commits; if the save throws, no event is raised.
    /// </summary>
    public override async Task<Guid> AddAsync(PackSpec packSpec)
    {
        var result = await _saveAsync(packSpec);

        await _entityEventStore.Raise(new EntityCreatedEvent<PackSpec, Guid>(result));

        return result;
    }

    public override async Task<Guid> UpdateAsync(PackSpec packSpec)
    {
        var result = await _saveAsync(packSpec);

        await _entityEventStore.Raise(new EntityUpdatedEvent<PackSpec, Guid>(result));

        return result;
    }

    private async Task<Guid> _saveAsync(PackSpec packSpec)
    {
        if (packSpec is null)
        {
            throw new ArgumentNullException(nameof(packSpec));
        }

        // Every write in the save, including the nested child syncs, runs in this transaction so a
        // failure part-way leaves no partial graph.
        using var transaction = await _dbContext.Database.BeginTransactionAsync();

        try
        {
            // Keeps only the foreign key so the referenced handling unit type is not written along
            // with the pack spec.
            if (packSpec.HandlingUnitType != null)
            {
                packSpec.HandlingUnitTypeId = packSpec.HandlingUnitType.Id;
                packSpec.HandlingUnitType = null;
            }

            // Child lists are taken off before the root is saved and synced separately afterwards;
            // a null list becomes empty, which makes the sync delete every stored child of that
            // kind.
            var packSpecOperationTypes = packSpec.PackSpecOperationTypes ?? [];
            packSpec.PackSpecOperationTypes = null;

            var packSpecLevels = packSpec.PackSpecLevels ?? [];
            packSpec.PackSpecLevels = null;

            var packSpecProducts = packSpec.PackSpecProducts ?? [];
            packSpec.PackSpecProducts = null;

            // A null Id marks a new pack spec; the entity returned by the repository replaces the
            // local one so its Id can be used as the parent key below.
            if (packSpec.Id is null)
            {
                packSpec = await _packSpecRepository.AddAsync(packSpec);
            }
            else
            {
                packSpec = await _packSpecRepository.UpdateAsync(packSpec);
            }

            // Runs after the root save because each sync reads packSpec.Id to find and link
            // children.
            await SyncPackSpecOperationTypes(packSpec, packSpecOperationTypes);
            await SyncPackSpecLevels(packSpec, packSpecLevels);
            await SyncPackSpecProducts(packSpec, packSpecProducts);

            await transaction.CommitAsync();

            return packSpec.Id.Value;
        }
        catch
        {
            // Rolls back and rethrows, so callers and the event raising in AddAsync and
            // UpdateAsync see the original exception.
            await transaction.RollbackAsync();

            throw;
        }
    }

    /// <summary>
    /// Makes the stored operation types match the incoming list by Id.
    /// </summary>
    private async Task SyncPackSpecOperationTypes(
        PackSpec packSpec,
        List<PackSpecOperationType> packSpecOperationTypes
    )
    {
        var currentOperationTypes = await _packSpecOperationTypeRepository.GetByAsync(x => x.PackSpecId, packSpec.Id!.Value);

        var recordsToAdd = packSpecOperationTypes.Where(ps => ps.Id is null).ToList();
        var recordsToUpdate = packSpecOperationTypes.Where(ps => ps.Id is not null).ToList();
        // Stored rows whose Id is not among the incoming ids are removed. Example: stored ids A,
        // B, C and incoming rows B plus one without an Id gives delete A and C, add the new row,
        // update B.
        var recordsToDelete = currentOperationTypes.ExceptBy(recordsToUpdate.Select(ps => ps.Id), cps => cps.Id).ToList();

        // Deletes run before adds and updates.
        foreach (var record in recordsToDelete)
        {
            await _packSpecOperationTypeRepository.DeleteAsync(record);
        }

        foreach (var record in recordsToAdd)
        {
            // Sets the parent key on each row, since incoming rows may not carry it.
            record.PackSpecId = packSpec.Id!;

            await SavePackSpecOperationTypeAsync(record);
        }

        foreach (var record in recordsToUpdate)
        {
            record.PackSpecId = packSpec.Id!;

            await SavePackSpecOperationTypeAsync(record);
        }
    }

    /// <summary>
    /// Does not set PackSpecId itself; callers outside the sync must set it first.
    /// </summary>
    public async Task SavePackSpecOperationTypeAsync(PackSpecOperationType packSpecOperationType)
    {
        // Clears the back-reference so only the key links the row to its parent.
        packSpecOperationType.PackSpec = null;

        if (packSpecOperationType.Id is null)
        {
            await _packSpecOperationTypeRepository.AddAsync(packSpecOperationType);
        }
        else
        {
            await _packSpecOperationTypeRepository.UpdateAsync(packSpecOperationType);
        }
    }

    /// <summary>
    /// Same add, update and delete pattern as operation types, but each level save also syncs that
    /// level's materials.
    /// </summary>
    private async Task SyncPackSpecLevels(
        PackSpec packSpec,
        List<PackSpecLevel> packSpecLevels
    )
    {
        var currentLevels = await _packSpecLevelRepository.GetByAsync(x => x.PackSpecId, packSpec.Id!.Value);

        var recordsToAdd = packSpecLevels.Where(ps => ps.Id is null).ToList();
        var recordsToUpdate = packSpecLevels.Where(ps => ps.Id is not null).ToList();
        var recordsToDelete = currentLevels.ExceptBy(recordsToUpdate.Select(ps => ps.Id), cps => cps.Id).ToList();

        foreach (var record in recordsToDelete)
        {
            await _packSpecLevelRepository.DeleteAsync(record);
        }

        foreach (var record in recordsToAdd)
        {
            record.PackSpecId = packSpec.Id!;

            await SavePackSpecLevelAsync(record);
        }

        foreach (var record in recordsToUpdate)
        {
            record.PackSpecId = packSpec.Id!;

            await SavePackSpecLevelAsync(record);
        }
    }

    public async Task SavePackSpecLevelAsync(PackSpecLevel packSpecLevel)
    {
        packSpecLevel.PackSpec = null;

        // Materials are taken off before the level is saved, then synced once the level has an Id.
        var packSpecMaterials = packSpecLevel.PackSpecMaterials ?? [];

        packSpecLevel.PackSpecMaterials = null;

        if (packSpecLevel.Id is null)
        {
            await _packSpecLevelRepository.AddAsync(packSpecLevel);
        }
        else
        {
            await _packSpecLevelRepository.UpdateAsync(packSpecLevel);
        }

        // Needs packSpecLevel.Id to be set by the add or update above, as SyncPackSpecMaterials
        // reads Id.Value.
        await SyncPackSpecMaterials(packSpecLevel, packSpecMaterials);
    }

    /// <summary>
    /// Matches materials by Id within one level, keyed by PackSpecLevelId rather than PackSpecId.
    /// </summary>
    private async Task SyncPackSpecMaterials(
        PackSpecLevel packSpecLevel,
        List<PackSpecMaterial> packSpecMaterials
    )
    {
        var currentMaterials = await _packSpecMaterialRepository.GetByAsync(x => x.PackSpecLevelId, packSpecLevel.Id!.Value);

        var recordsToAdd = packSpecMaterials.Where(ps => ps.Id is null).ToList();
        var recordsToUpdate = packSpecMaterials.Where(ps => ps.Id is not null).ToList();
        var recordsToDelete = currentMaterials.ExceptBy(recordsToUpdate.Select(ps => ps.Id), cps => cps.Id).ToList();

        foreach (var record in recordsToDelete)
        {
            await _packSpecMaterialRepository.DeleteAsync(record);
        }

        foreach (var record in recordsToAdd)
        {
            record.PackSpecLevelId = packSpecLevel.Id!;

            await SavePackSpecMaterialAsync(record);
        }

        foreach (var record in recordsToUpdate)
        {
            record.PackSpecLevelId = packSpecLevel.Id!;

            await SavePackSpecMaterialAsync(record);
        }
    }

    /// <summary>
    /// Each present navigation reference is reduced to its foreign-key id and cleared before the
    /// row is written.
    /// </summary>
    public async Task SavePackSpecMaterialAsync(PackSpecMaterial packSpecMaterial)
    {
        if (packSpecMaterial.Product is not null)
        {
            packSpecMaterial.ProductId = packSpecMaterial.Product.Id;
            packSpecMaterial.Product = null;
        }

        if (packSpecMaterial.UOM is not null)
        {
            packSpecMaterial.UOMId = packSpecMaterial.UOM.Id;
            packSpecMaterial.UOM = null;
        }

        if (packSpecMaterial.SeparatorProduct is not null)
        {
            packSpecMaterial.SeparatorProductId = packSpecMaterial.SeparatorProduct.Id;
            packSpecMaterial.SeparatorProduct = null;
        }

        if (packSpecMaterial.SeparatorUOM is not null)
        {
            packSpecMaterial.SeparatorUOMId = packSpecMaterial.SeparatorUOM.Id;
            packSpecMaterial.SeparatorUOM = null;
        }

        if (packSpecMaterial.Id is null)
        {
            await _packSpecMaterialRepository.AddAsync(packSpecMaterial);
        }
        else
        {
            await _packSpecMaterialRepository.UpdateAsync(packSpecMaterial);
        }
    }

    /// <summary>
    /// Same add, update and delete pattern, applied to products linked to the pack spec.
    /// </summary>
    private async Task SyncPackSpecProducts(
        PackSpec packSpec,
        List<PackSpecProduct> packSpecProducts
    )
    {
        var currentProducts = await _packSpecProductRepository.GetByAsync(x => x.PackSpecId, packSpec.Id!.Value);

        var recordsToAdd = packSpecProducts.Where(ps => ps.Id is null).ToList();
        var recordsToUpdate = packSpecProducts.Where(ps => ps.Id is not null).ToList();
        var recordsToDelete = currentProducts.ExceptBy(recordsToUpdate.Select(ps => ps.Id), cps => cps.Id).ToList();

        foreach (var record in recordsToDelete)
        {
            await _packSpecProductRepository.DeleteAsync(record);
        }

        foreach (var record in recordsToAdd)
        {
            record.PackSpecId = packSpec.Id!;

            await SavePackSpecProductAsync(record);
        }

        foreach (var record in recordsToUpdate)
        {
            record.PackSpecId = packSpec.Id!;

            await SavePackSpecProductAsync(record);
        }
    }

    /// <summary>
    /// Clears the parent reference and turns each present product and unit-of-measure reference
    /// into its id before writing.
    /// </summary>
    public async Task SavePackSpecProductAsync(PackSpecProduct packSpecProduct)
    {
        packSpecProduct.PackSpec = null;

        if (packSpecProduct.Product is not null)
        {
            packSpecProduct.ProductId = packSpecProduct.Product.Id;
            packSpecProduct.Product = null;
        }

        if (packSpecProduct.QuantityUOM is not null)
        {
            packSpecProduct.QuantityUOMId = packSpecProduct.QuantityUOM.Id;
            packSpecProduct.QuantityUOM = null;
        }

        if (packSpecProduct.TotalQuantityUOM is not null)
        {
            packSpecProduct.TotalQuantityUOMId = packSpecProduct.TotalQuantityUOM.Id;
            packSpecProduct.TotalQuantityUOM = null;
        }

        if (packSpecProduct.Id is null)
        {
            await _packSpecProductRepository.AddAsync(packSpecProduct);
        }
        else
        {
            await _packSpecProductRepository.UpdateAsync(packSpecProduct);
        }
    }
}
