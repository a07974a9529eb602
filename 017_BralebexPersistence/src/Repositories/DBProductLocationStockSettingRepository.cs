/*
 * Serves ProductLocationStockSetting entities through the shared base repository; the constructor
 * only passes the context to the base and sets nothing else.
 */
using Bralebex.Core.Entities;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;
using Microsoft.EntityFrameworkCore;

namespace Bralebex.Persistence.Repositories;

public class DBProductLocationStockSettingRepository : DBBaseEntityRepository<ProductLocationStockSetting>, IProductLocationStockSettingRepository
{
    public DBProductLocationStockSettingRepository(AppDbContext appDbContext) : base(appDbContext)
    {

    }
}
