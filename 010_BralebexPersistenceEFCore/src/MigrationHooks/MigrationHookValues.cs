using System;
using SqlKata.Compilers;
using SqlKata.Execution;

namespace Bralebex.Persistence.EFCore.MigrationHooks;

internal static class MigrationHookValues
{
    /// <summary>
    /// A new key in the form EF Core stores Guids: uppercase text in SQLite, uniqueidentifier in
    /// SQL Server.
    /// </summary>
    public static object NewId(QueryFactory db)
    {
        var id = Guid.NewGuid();
        return db.Compiler is SqliteCompiler ? id.ToString().ToUpperInvariant() : id;
    }
}
