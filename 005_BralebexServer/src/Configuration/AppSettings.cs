using Microsoft.Data.SqlClient;
using Microsoft.Data.Sqlite;

namespace Bralebex.Server.Configuration;

/// <summary>
/// The server's settings, kept as JSON in the permanent data directory (see
/// <see cref="SettingsManager"/>).
/// </summary>
public class AppSettings
{
    public DatabaseSettings Database { get; set; } = new();

    public UpdateSettings Updates { get; set; } = new();
}

public class DatabaseSettings
{
    public DatabaseProvider DatabaseProvider { get; set; } = DatabaseProvider.Sqlite;

    public SqliteSettings Sqlite { get; set; } = new();

    public SqlServerSettings SqlServer { get; set; } = new();
}

public class SqliteSettings
{
    /// <summary>
    /// A relative name is taken inside the data directory; an absolute path is used as it is.
    /// </summary>
    public string FileName { get; set; } = "Bralebex.db";

    public string GetConnectionString(string dataDirectory)
    {
        return new SqliteConnectionStringBuilder { DataSource = Path.Combine(dataDirectory, FileName) }.ToString();
    }
}

public class SqlServerSettings
{
    public string Server { get; set; } = "localhost";

    public string Database { get; set; } = "Bralebex";

    /// <summary>
    /// With no user id the connection signs in with the Windows account the server runs under.
    /// </summary>
    public string? UserId { get; set; }

    public string? Password { get; set; }

    public bool TrustServerCertificate { get; set; } = true;

    public string GetConnectionString()
    {
        var builder = new SqlConnectionStringBuilder
        {
            DataSource = Server,
            InitialCatalog = Database,
            TrustServerCertificate = TrustServerCertificate,
        };

        if (string.IsNullOrWhiteSpace(UserId))
        {
            builder.IntegratedSecurity = true;
        }
        else
        {
            builder.UserID = UserId;
            builder.Password = Password;
        }

        return builder.ConnectionString;
    }
}

public class UpdateSettings
{
    /// <summary>
    /// Where the releases of every application are fetched from: a web address or a folder, each
    /// holding one Velopack feed per application type (<c>{ReleaseSource}/{ApplicationType}</c>).
    /// </summary>
    public string ReleaseSource { get; set; } = "https://releases.vendor.example";
}
