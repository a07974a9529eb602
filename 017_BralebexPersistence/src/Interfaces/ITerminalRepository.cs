/*
 * Extends the shared filtered terminal repository with an asynchronous lookup of terminals by type
 * code string, returning a list.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;

namespace Bralebex.Persistence.Interfaces;

public interface ITerminalRepository : IBaseEntityRepository<Terminal, TerminalFilter>
{
    Task<List<Terminal>> GetByTerminalTypeCodeAsync(string terminalTypeCode, string[] includes = null);
}
