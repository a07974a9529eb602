/*
 * Contract for a step run through a SqlKata QueryFactory inside the caller's transaction.
 */
using System.Data;
using SqlKata.Execution;

namespace Bralebex.Persistence.EFCore.Interfaces
{
    public interface IMigrationHook
    {
        void Run(QueryFactory db, IDbTransaction transaction);
    }
}
