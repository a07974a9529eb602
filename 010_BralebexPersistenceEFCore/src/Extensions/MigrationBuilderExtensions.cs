using Bralebex.Persistence.EFCore.Interfaces;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Migrations.Operations;
using Microsoft.EntityFrameworkCore.Migrations.Operations.Builders;

namespace Bralebex.Persistence.EFCore.Extensions;

public static class MigrationBuilderExtensions
{
    /// <summary>
    /// Adds a marker-only command; MigrationHookCommandInterceptor runs the hook registered under
    /// the type's name in its place, inside the migration's transaction.
    /// </summary>
    public static OperationBuilder<SqlOperation> RunSqlKataHook<THook>(this MigrationBuilder migrationBuilder)
        where THook : IMigrationHook
        => migrationBuilder.Sql($"/*__MIGRATION_HOOK__:{typeof(THook).Name}*/");
}
