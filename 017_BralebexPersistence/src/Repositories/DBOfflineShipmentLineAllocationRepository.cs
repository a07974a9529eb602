/*
 * Serves OfflineShipmentLineAllocation entities through the shared base repository, setting only
 * an empty search field list and adding no filters or default order.
 */
using Bralebex.Core.Entities;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;
using Microsoft.EntityFrameworkCore;
using System.Linq.Expressions;

namespace Bralebex.Persistence.Repositories;

public class DBOfflineShipmentLineAllocationRepository : DBBaseEntityRepository<OfflineShipmentLineAllocation>, IOfflineShipmentLineAllocationRepository
{
    public DBOfflineShipmentLineAllocationRepository(AppDbContext dbContext) : base(dbContext)
    {
        SearchFields = [];
    }
}
