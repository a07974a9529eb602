/*
 * Saves an egg grader with its child rows and moves stock onto its equipment. AddAsync and
 * UpdateAsync both go through InternalSaveAsync, which writes the grader row and then makes each
 * child table match the given lists through SyncChildrenAsync: laying houses first, then
 * equipments, then the consumables of each equipment, then product mappings. LoadConsumableAsync
 * checks the equipment and its track location, finds the matching stock level, and saves a stock
 * movement document built by StockMovementHelperService.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Services;
using Bralebex.Core.ValueObjects;
using Bralebex.Events.Events;
using Bralebex.Events.Interfaces;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;
using Microsoft.EntityFrameworkCore.Storage;

namespace Bralebex.Persistence.Services;

/// <summary>
/// Saves an egg grader with its laying houses, equipments (and their consumables) and product
/// mappings in one transaction, and loads consumables into the grader's track locations.
/// </summary>
public class DBEggGraderService : DBBaseEntityService<EggGrader, EggGraderFilter>, IEggGraderService
{
    /// <summary>
    /// Each of these repositories serves one table written by InternalSaveAsync: the grader itself
    /// and its four kinds of child rows.
    /// </summary>
    private readonly IEggGraderRepository _eggGraderRepository;
    private readonly IEggGraderLayingHouseRepository _eggGraderLayingHouseRepository;
    private readonly IEggGraderEquipmentRepository _eggGraderEquipmentRepository;
    private readonly IEggGraderEquipmentConsumableRepository _eggGraderEquipmentConsumableRepository;
    private readonly IEggGraderProductMappingRepository _eggGraderProductMappingRepository;
    /// <summary>
    /// The services from here down are used only by LoadConsumableAsync.
    /// </summary>
    private readonly IDocumentService _documentService;
    private readonly IInventoryService _inventoryService;
    private readonly ILocationService _locationService;
    private readonly ISeriesService _seriesService;
    private readonly StockMovementHelperService _stockMovementHelperService;
    private readonly TerminalHelperService _terminalHelperService;

    public DBEggGraderService(
        AppDbContext dbContext,
        IEggGraderRepository eggGraderRepository,
        IEggGraderLayingHouseRepository eggGraderLayingHouseRepository,
        IEggGraderEquipmentRepository eggGraderEquipmentRepository,
        IEggGraderEquipmentConsumableRepository eggGraderEquipmentConsumableRepository,
        IEggGraderProductMappingRepository eggGraderProductMappingRepository,
        IDocumentService documentService,
        IInventoryService inventoryService,
        ILocationService locationService,
        ISeriesService seriesService,
        StockMovementHelperService stockMovementHelperService,
        TerminalHelperService terminalHelperService,
        IEntityEventStore entityEventStore)
        : base(dbContext, eggGraderRepository, entityEventStore)
    {
        _eggGraderRepository = eggGraderRepository;
        _eggGraderLayingHouseRepository = eggGraderLayingHouseRepository;
        _eggGraderEquipmentRepository = eggGraderEquipmentRepository;
        _eggGraderEquipmentConsumableRepository = eggGraderEquipmentConsumableRepository;
        _eggGraderProductMappingRepository = eggGraderProductMappingRepository;
        _documentService = documentService;
        _inventoryService = inventoryService;
        _locationService = locationService;
        _seriesService = seriesService;
        _stockMovementHelperService = stockMovementHelperService;
        _terminalHelperService = terminalHelperService;
    }

    public async Task<EggGrader?> FindByCodeAsync(string code, string[]? includes = null)
    {
        return await _eggGraderRepository.FindByAsync(x => x.Code, code, includes);
    }

    public override async Task<Guid> AddAsync(EggGrader eggGrader)
    {
        // InternalSaveAsync chooses add or update from whether the grader has an Id, not from
        // which public method was called, so AddAsync on a grader that has an Id updates it and
        // still raises a created event.
        Guid result = await InternalSaveAsync(eggGrader);
        await _entityEventStore.RaiseBestEffort(new EntityCreatedEvent<EggGrader, Guid>(result));
        return result;
    }

    public override async Task<Guid> UpdateAsync(EggGrader eggGrader)
    {
        Guid result = await InternalSaveAsync(eggGrader);
        // The event carries only the returned Id and is raised once the save returns, even when
        // the save ran inside a caller's transaction that has not yet committed.
        await _entityEventStore.RaiseBestEffort(new EntityUpdatedEvent<EggGrader, Guid>(result));
        return result;
    }

    /// <summary>
    /// Moves the whole quantity of the given stock level into the virtual location of the track
    /// the equipment works on, with a stock movement (MS) document in the series of the grader's
    /// main production terminal. The handling unit moves with the stock.
    /// </summary>
    public async Task LoadConsumableAsync(Guid eggGraderId, Guid eggGraderEquipmentId, StockLevelReference stockLevel)
    {
        // The equipment must exist and belong to the given grader; otherwise the method throws
        // before any stock is read.
        EggGraderEquipment equipment = await _eggGraderEquipmentRepository.FindByIdAsync(eggGraderEquipmentId)
            ?? throw new Exception("Equipamento não encontrado");

        if (equipment.EggGraderId != eggGraderId)
        {
            throw new Exception("O equipamento não pertence à classificadora");
        }

        List<Location> virtualLocations = await _locationService.GetVirtualForEggGraderAsync(eggGraderId);
        // The destination is the first virtual location of the grader whose EggGraderTrackNum
        // equals the equipment's EggGraderTrack; if there is none, the method throws.
        Location destinationLocation = virtualLocations.FirstOrDefault(l => l.EggGraderTrackNum == equipment.EggGraderTrack)
            ?? throw new Exception("Localização da pista do equipamento não encontrada");

        // Asks only for the referenced product in the referenced location, with virtual locations
        // included, negative levels left out and useOperationalUom off.
        List<StockLevel> stockLevels = await _inventoryService.GetStockLevelsAsync(new InventoryFilter
        {
            ProductIds = [stockLevel.ProductId],
            LocationIds = [stockLevel.LocationId],
            IncludeVirtual = true
        }, includeNegative: false, useOperationalUom: false);

        // Packaging, handling unit, lot and UOM must all match. A null id in the reference matches
        // only a level that lacks that object, because the null-conditional gives null there. For
        // example, a reference whose LotId is null skips any level that has a lot.
        StockLevel currentStockLevel = stockLevels.FirstOrDefault(x =>
                x.ProductPackaging?.Id == stockLevel.ProductPackagingId &&
                x.HandlingUnit?.Id == stockLevel.HandlingUnitId &&
                x.Lot?.Id == stockLevel.LotId &&
                x.UOM?.Id == stockLevel.UOMId)
            ?? throw new Exception("Sem stock disponível para carregar");

        Terminal terminal = await _terminalHelperService.GetMainProductionTerminalAsync(eggGraderId);
        // A terminal with no SeriesId gives null here, so a missing series id and an unknown
        // series both end in the same exception.
        Series series = (terminal.SeriesId == null ? null : await _seriesService.FindByIdAsync(terminal.SeriesId.Value))
            ?? throw new Exception("Série do terminal de produção não encontrada");

        Document document = await _stockMovementHelperService.CreateMSDocumentAsync(
            series,
            stockLevel,
            currentStockLevel.Quantity,
            destinationLocation.Id!.Value,
            keepHandlingUnit: true);

        // This method opens no transaction of its own, so the save runs under whatever transaction
        // the document service or the caller provides.
        await _documentService.SaveDocumentAsync(document);
    }

    /// <summary>
    /// The child collections are taken off the grader so only its own row is written, then each is
    /// brought into line with the stored rows once the grader has its Id. Virtual locations belong
    /// to the location service and are not written here.
    /// </summary>
    private async Task<Guid> InternalSaveAsync(EggGrader eggGrader)
    {
        // The type and location references are reduced to their ids, so the grader row carries the
        // foreign keys and the referenced objects are not passed to the repository.
        if (eggGrader.EggGraderType != null)
        {
            eggGrader.EggGraderTypeId = eggGrader.EggGraderType.Id;
            eggGrader.EggGraderType = null;
        }

        if (eggGrader.PackingCenterLocation != null)
        {
            eggGrader.PackingCenterLocationId = eggGrader.PackingCenterLocation.Id;
            eggGrader.PackingCenterLocation = null;
        }

        using IDbContextTransaction? transaction = _dbContext.Database.CurrentTransaction == null
            ? await _dbContext.Database.BeginTransactionAsync()
            : null;

        // A transaction is begun only when none is current. Inside a caller's transaction this
        // method neither commits nor rolls back, and leaves both to the caller.
        try
        {
            // A null collection becomes an empty list, and an empty list makes SyncChildrenAsync
            // delete every stored child of that kind. A grader sent without its laying houses
            // loaded therefore loses them all.
            List<EggGraderLayingHouse> layingHouses = eggGrader.LayingHouses ?? [];
            List<EggGraderEquipment> equipments = eggGrader.EggGraderEquipments ?? [];
            List<EggGraderProductMapping> productMappings = eggGrader.EggGraderProductMappings ?? [];
            // These assignments change the caller's object, which no longer holds its child
            // collections after the call. EggGraderProducts is dropped and is not written anywhere
            // here.
            eggGrader.LayingHouses = null;
            eggGrader.EggGraderEquipments = null;
            eggGrader.EggGraderProductMappings = null;
            eggGrader.EggGraderProducts = null;
            eggGrader.VirtualLocations = null;

            // No Id means a new grader. The repository's returned object replaces the local one so
            // that its Id can be read next.
            if (!eggGrader.Id.HasValue)
            {
                eggGrader = await _eggGraderRepository.AddAsync(eggGrader);
            }
            else
            {
                eggGrader = await _eggGraderRepository.UpdateAsync(eggGrader);
            }

            Guid eggGraderId = eggGrader.Id!.Value;

            await SyncChildrenAsync(_eggGraderLayingHouseRepository, x => x.EggGraderId, eggGraderId, layingHouses, layingHouse =>
            {
                layingHouse.EggGraderId = eggGraderId;
                layingHouse.EggGrader = null;
                if (layingHouse.Location != null)
                {
                    layingHouse.LocationId = layingHouse.Location.Id;
                    layingHouse.Location = null;
                }
            });

            // These are set before the equipments are synced, because a new grader has its Id only
            // at this point.
            foreach (EggGraderEquipment equipment in equipments)
            {
                equipment.EggGraderId = eggGraderId;
                equipment.EggGrader = null;
            }

            // Equipments are saved without their consumables, which are synced per equipment once
            // the equipment has its Id.
            Dictionary<EggGraderEquipment, List<EggGraderEquipmentConsumable>> consumablesByEquipment = equipments
                .ToDictionary(x => x, x => x.EggGraderEquipmentConsumables ?? []);
            // The collections are cleared only after the dictionary has been built; clearing them
            // first would leave empty lists in it.
            foreach (EggGraderEquipment equipment in equipments)
            {
                equipment.EggGraderEquipmentConsumables = null;
            }

            // The prepare step is empty because the parent ids were already set above. The saved
            // equipments come back in input order, and the index loop below relies on that to pair
            // each equipment with its consumables.
            List<EggGraderEquipment> savedEquipments = await SyncChildrenAsync(_eggGraderEquipmentRepository, x => x.EggGraderId, eggGraderId, equipments, _ => { });

            for (int i = 0; i < equipments.Count; i++)
            {
                // For example, equipments [E1 new, E2 with Id] give saved [E1', E2'], and E1's
                // consumables are synced under the Id that E1' received. Consumables of equipments
                // deleted by the sync are not touched here.
                Guid equipmentId = savedEquipments[i].Id!.Value;
                await SyncChildrenAsync(_eggGraderEquipmentConsumableRepository, x => x.EggGraderEquipmentId, equipmentId, consumablesByEquipment[equipments[i]], consumable =>
                {
                    consumable.EggGraderEquipmentId = equipmentId;
                    consumable.EggGraderEquipment = null;
                    if (consumable.Product != null)
                    {
                        consumable.ProductId = consumable.Product.Id;
                        consumable.Product = null;
                    }
                    if (consumable.UOM != null)
                    {
                        consumable.UOMId = consumable.UOM.Id;
                        consumable.UOM = null;
                    }
                });
            }

            await SyncChildrenAsync(_eggGraderProductMappingRepository, x => x.EggGraderId, eggGraderId, productMappings, mapping =>
            {
                mapping.EggGraderId = eggGraderId;
                mapping.EggGrader = null;
                if (mapping.EggGraderProduct != null)
                {
                    mapping.EggGraderProductId = mapping.EggGraderProduct.Id;
                    mapping.EggGraderProduct = null;
                }
                if (mapping.Product != null)
                {
                    mapping.ProductId = mapping.Product.Id;
                    mapping.Product = null;
                }
            });

            // The commit comes only after every kind of child has been synced; an exception at any
            // earlier point rolls back everything written here.
            if (transaction != null)
            {
                await transaction.CommitAsync();
            }

            return eggGraderId;
        }
        catch
        {
            if (transaction != null)
            {
                await transaction.RollbackAsync();
            }

            // The original exception is rethrown after the rollback; within a caller's transaction
            // nothing is undone here.
            throw;
        }
    }

    /// <summary>
    /// Stored children of the parent whose Id is not among the given ones are deleted; the given
    /// children are prepared, then added (no Id) or updated. Returns the saved children in the
    /// order given.
    /// </summary>
    private static async Task<List<TChild>> SyncChildrenAsync<TChild>(
        IBaseEntityRepository<TChild> repository,
        System.Linq.Expressions.Expression<Func<TChild, Guid?>> parentSelector,
        Guid parentId,
        List<TChild> children,
        Action<TChild> prepare) where TChild : BaseDbEntity
    {
        List<TChild> current = await repository.GetByAsync(parentSelector, parentId);
        HashSet<Guid> keptIds = children.Where(x => x.Id.HasValue).Select(x => x.Id!.Value).ToHashSet();

        // Stored children whose Id is not among the given ones are deleted before anything is
        // saved. For example, with A, B and C stored and B (with Id) plus D (new) given, A and C
        // are deleted, B is updated, D is added, and [B', D'] is returned.
        foreach (TChild child in current.Where(x => !keptIds.Contains(x.Id!.Value)))
        {
            await repository.DeleteAsync(child);
        }

        List<TChild> saved = [];
        foreach (TChild child in children)
        {
            // prepare runs on every child, new or existing, before it is saved, so that is where
            // foreign keys are set and references cleared.
            prepare(child);
            // The repository's returned object is kept rather than the input, and callers read the
            // new Ids from it.
            saved.Add(child.Id.HasValue ? await repository.UpdateAsync(child) : await repository.AddAsync(child));
        }

        return saved;
    }
}
