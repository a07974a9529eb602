using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Events.Interfaces;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;

namespace Bralebex.Persistence.Services;

/// <summary>
/// Lots: the filtered DBBaseEntityService over the lot repository. A lot is written as its own row;
/// the related records it names are kept by their ids.
/// </summary>
public class DBLotService : DBBaseEntityService<Lot, LotFilter>, ILotService
{
    public DBLotService(AppDbContext dbContext, ILotRepository lotRepository, IEntityEventStore entityEventStore)
        : base(dbContext, lotRepository, entityEventStore)
    {
    }

    protected override Task BeforeCreateAsync(Lot lot)
    {
        KeepReferencesByIdOnly(lot);
        return Task.CompletedTask;
    }

    protected override Task BeforeUpdateAsync(Lot lot)
    {
        KeepReferencesByIdOnly(lot);
        return Task.CompletedTask;
    }

    /// <summary>
    /// The ids are copied from the attached related objects that are already stored, which are then
    /// dropped, so saving a lot never inserts or rewrites them.
    /// </summary>
    private static void KeepReferencesByIdOnly(Lot lot)
    {
        if (lot.LotType?.Id != null) { lot.LotTypeId = lot.LotType.Id; lot.LotType = null; }
        if (lot.Series?.Id != null) { lot.SeriesId = lot.Series.Id; lot.Series = null; }
        if (lot.ProductionBatch?.Id != null) { lot.ProductionBatchId = lot.ProductionBatch.Id; lot.ProductionBatch = null; }
        if (lot.Product?.Id != null) { lot.ProductId = lot.Product.Id; lot.Product = null; }
        if (lot.Supplier?.Id != null) { lot.SupplierId = lot.Supplier.Id; lot.Supplier = null; }
        if (lot.EggProductionSystem?.Id != null) { lot.EggProductionSystemId = lot.EggProductionSystem.Id; lot.EggProductionSystem = null; }
        if (lot.TradeLot?.Id != null) { lot.TradeLotId = lot.TradeLot.Id; lot.TradeLot = null; }
        if (lot.PackingCenterLocation?.Id != null) { lot.PackingCenterLocationId = lot.PackingCenterLocation.Id; lot.PackingCenterLocation = null; }
    }
}
