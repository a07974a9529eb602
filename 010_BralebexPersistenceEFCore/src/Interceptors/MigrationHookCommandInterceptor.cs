/*
 * Lets a migration run C# data hooks. A migration emits a SQL command whose text carries a marker
 * inside a block comment. When EF Core executes that command as part of a migration, the
 * interceptor extracts the hook name, resolves it from MigrationHookRegistry, and runs it on the
 * same connection and transaction through a SqlKata QueryFactory. The marker command is then
 * suppressed, so the database never receives it, while commands from other sources or without a
 * marker pass through unchanged.
 */
using Bralebex.Persistence.EFCore.Registries;
using SqlKata.Execution;
using System;
using System.Collections.Concurrent;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Dapper;
using SqlKata.Compilers;
using Microsoft.EntityFrameworkCore.Diagnostics;
using System.Text.Json;

namespace Bralebex.Persistence.EFCore.Interceptors
{
    public sealed class MigrationHookCommandInterceptor : DbCommandInterceptor
    {
        const string HookPrefix = "__MIGRATION_HOOK__:";

        /// <summary>
        /// The hook runs before this method returns, so a hook failure or a malformed marker throws
        /// and stops the migration at this command.
        /// </summary>
        public override InterceptionResult<int> NonQueryExecuting(
            DbCommand command,
            CommandEventData eventData,
            InterceptionResult<int> result)
        {
            if (eventData.CommandSource != CommandSource.Migrations) return result;

            if (!TryGetHookName(command.CommandText, out var hookName))
                return result;

            RunHookOrThrow(hookName, command, eventData);

            // Suppress execution of the marker-only command.
            return InterceptionResult<int>.SuppressWithResult(0);
        }

        /// <summary>
        /// The hook also runs synchronously here, and the returned ValueTask is already complete.
        /// </summary>
        public override ValueTask<InterceptionResult<int>> NonQueryExecutingAsync(
            DbCommand command,
            CommandEventData eventData,
            InterceptionResult<int> result,
            CancellationToken cancellationToken = default)
        {
            if (eventData.CommandSource != CommandSource.Migrations) return ValueTask.FromResult(result);

            if (!TryGetHookName(command.CommandText, out var hookName))
                return ValueTask.FromResult(result);

            RunHookOrThrow(hookName, command, eventData);

            // Suppress execution of the marker-only command.
            return ValueTask.FromResult(InterceptionResult<int>.SuppressWithResult(0));
        }

        static bool TryGetHookName(string sql, out string hookName)
        {
            hookName = "";

            var idx = sql.IndexOf(HookPrefix, StringComparison.Ordinal);
            if (idx < 0) return false;

            idx += HookPrefix.Length;
            var end = sql.IndexOf("*/", idx, StringComparison.Ordinal);
            if (end < 0) throw new InvalidOperationException("Malformed migration hook marker. Missing closing comment.");

            hookName = sql[idx..end].Trim();
            if (string.IsNullOrWhiteSpace(hookName))
                throw new InvalidOperationException("Malformed migration hook marker. Hook name is empty.");

            return true;
        }

        static void RunHookOrThrow(string hookName, DbCommand command, CommandEventData eventData)
        {
            if (command.Connection is null)
                throw new InvalidOperationException($"Cannot run migration hook '{hookName}' because the command has no connection.");

            var qf = CreateQueryFactory(command, eventData);

            // Resolve and run
            var hook = MigrationHookRegistry.FromKey(hookName);
            hook.Run(qf, command.Transaction!);
        }

        static QueryFactory CreateQueryFactory(
            DbCommand command,
            CommandEventData eventData)
        {
            if (command.Connection is null)
                throw new InvalidOperationException("Cannot create SqlKata QueryFactory because the command has no connection.");

            // Only the last dot-separated segment of the provider name is kept, so
            // "Microsoft.EntityFrameworkCore.SqlServer" becomes "SqlServer". A null context gives
            // a null provider, which falls to the NotSupportedException arm.
            var provider = eventData.Context?.Database.ProviderName?.Split('.').Last();
            var compiler = provider switch
            {
                "SqlServer" => (Compiler)new SqlServerCompiler(),
                "Sqlite" => (Compiler)new SqliteCompiler(),
                _ => throw new NotSupportedException($"No SqlKata compiler for {provider}")
            };

            if (compiler is SqlServerCompiler)
            {
                // Dapper's type map is static, so this DateTime-to-DateTime2 mapping applies to
                // the whole process from the first SQL Server hook onward.
                SqlMapper.AddTypeMap(typeof(DateTime), DbType.DateTime2);
                SqlMapper.AddTypeMap(typeof(DateTime?), DbType.DateTime2);
            }

            return new QueryFactory(command.Connection, compiler)
            {
                QueryTimeout = 30
            };
        }
    }
}
