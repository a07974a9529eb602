/*
 * Serves Vehicle entities through the shared base repository, searchable by model and licence
 * plate and ordered by licence plate ascending by default, with no filter type.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.ValueObjects;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;
using System.Linq.Expressions;

namespace Bralebex.Persistence.Repositories;

public class DBVehicleRepository : DBBaseEntityRepository<Vehicle>, IVehicleRepository
{
    public DBVehicleRepository(AppDbContext dbContext) : base(dbContext)
    {
        SearchFields =
        [
            c => c.Model,
            c => c.LicensePlate
        ];
        DefaultOrder = [new OrderCriterion<Vehicle>(c => c.LicensePlate, SortDirection.Ascending)];
    }
}
