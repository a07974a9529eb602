/*
 * Switches each SQLite connection opened asynchronously to write-ahead logging and makes it wait
 * up to 60 seconds (busy_timeout is in milliseconds) on a locked database instead of failing at
 * once; other providers are left alone.
 */
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore.Diagnostics;
using System.Data.Common;

namespace Bralebex.Persistence.EFCore.Interceptors;

public sealed class SqliteWalInterceptor : DbConnectionInterceptor
{
    public override async Task ConnectionOpenedAsync(DbConnection connection, ConnectionEndEventData eventData, CancellationToken cancellationToken = default)
    {
        if (connection is not SqliteConnection sqliteConnection)
            return;

        await using var cmd = connection.CreateCommand();
        cmd.CommandText = "PRAGMA journal_mode=WAL; PRAGMA busy_timeout=60000;";
        await cmd.ExecuteNonQueryAsync(cancellationToken);
    }
}
