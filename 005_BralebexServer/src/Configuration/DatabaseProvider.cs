/*
 * Lists the two database engines the server configuration can select.
 */
namespace Bralebex.Server.Configuration;

public enum DatabaseProvider
{
    Sqlite,
    SqlServer
}
