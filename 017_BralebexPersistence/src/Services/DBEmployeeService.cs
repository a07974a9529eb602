/*
 * Employee service made of the generic base plus FindByCodeAsync, which the employee repository
 * answers through FindByAsync on Code.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.Events.Interfaces;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;

namespace Bralebex.Persistence.Services;

/// <summary>
/// Adds the lookup by code to DBBaseEntityService over the employee repository.
/// </summary>
public class DBEmployeeService : DBBaseEntityService<Employee>, IEmployeeService
{
    /// <summary>
    /// This is the same object as the base class's repository, kept typed for the code lookup.
    /// </summary>
    private readonly IEmployeeRepository _employeeRepository;

    public DBEmployeeService(AppDbContext dbContext, IEmployeeRepository employeeRepository, IEntityEventStore entityEventStore)
        : base(dbContext, employeeRepository, entityEventStore)
    {
        _employeeRepository = employeeRepository;
    }

    public async Task<Employee?> FindByCodeAsync(string code, string[]? includes = null)
    {
        // Null when no employee has the code; includes are passed on unchanged.
        return await _employeeRepository.FindByAsync(x => x.Code, code, includes);
    }
}
