using Bralebex.Core.MessagePack;
using Bralebex.Persistence.EFCore.Interfaces;
using Bralebex.Server.HubFilters;
using Bralebex.Server.Hubs;
using Bralebex.Server.Infrastructure;
using Bralebex.Server.Licensing;
using Microsoft.AspNetCore.SignalR;
using Nerdbank.MessagePack;
using Nerdbank.MessagePack.SignalR;

namespace Bralebex.Server.Network;

/// <summary>
/// The server's start: the services, the REST controllers, the SignalR hub at <c>/apiHub</c>
/// with the MessagePack protocol the clients use, and the database migrations before it listens.
/// It listens where <c>--urls</c> (or ASPNETCORE_URLS) says.
/// </summary>
public class APIServer
{
    /// <summary>
    /// Hub messages may be as large as the clients' MessagePack buffer (MaxAsyncBuffer in
    /// Bralebex.Client.Network.ApiClient).
    /// </summary>
    public const int MaximumMessageSize = 10485760;

    /// <summary>
    /// Builds the server. <paramref name="configureServices"/> runs before the server's own
    /// registrations, so a registration made there (IAppHelperService, SettingsManager) is kept.
    /// </summary>
    public static WebApplication Build(string[] args, Action<IServiceCollection>? configureServices = null)
    {
        var builder = WebApplication.CreateBuilder(args);
        // Serves the scan terminal's files from its build output when run from a build, as well as
        // from a published wwwroot.
        builder.WebHost.UseStaticWebAssets();

        configureServices?.Invoke(builder.Services);
        ServiceConfiguration.ConfigureServices(builder.Services);
        builder.Services.AddSingleton<BralebexLicenseService>();

        builder.Services.AddControllers();
        builder.Services.AddSignalR(options =>
            {
                options.AddFilter<ActiveUserFilter>();
                // Matches MaximumMessageSize, so any message the clients' buffer can hold is also
                // accepted here.
                options.MaximumReceiveMessageSize = MaximumMessageSize;
            })
            // The same serializer settings as the clients' (Bralebex.Client.Network.ApiClient).
            .AddMessagePackProtocol(MessagePackWitness.GeneratedTypeShapeProvider, new MessagePackSerializer
            {
                PreserveReferences = ReferencePreservationMode.RejectCycles,
                PerfOverSchemaStability = true,
                MaxAsyncBuffer = MaximumMessageSize
            }.WithHiFiDateTime());

        var app = builder.Build();

        // The scan terminal (020, Blazor WebAssembly) is served under /scan-terminal/, on the
        // same origin as the hub it connects to.
        app.UseBlazorFrameworkFiles("/scan-terminal");
        app.UseStaticFiles();

        app.MapControllers();
        // Clients connect to this path, so changing it requires the same change on their side.
        app.MapHub<ApiHub>("/apiHub");
        // Only paths without a file extension fall back to index.html. Client-side routes load the
        // app, while a missing asset is not answered with the page.
        app.MapFallbackToFile("/scan-terminal/{*path:nonfile}", "scan-terminal/index.html");

        return app;
    }

    /// <summary>
    /// Brings the database to the current schema through <see cref="IMigrationService"/>.
    /// </summary>
    public static void ApplyMigrations(IServiceProvider services)
    {
        // A scope is used so that a scoped migration service, and anything it resolves, is
        // disposed once the migrations finish.
        using var scope = services.CreateScope();
        scope.ServiceProvider.GetRequiredService<IMigrationService>().ApplyPendingMigrations();
    }

    public static async Task RunAsync(string[] args)
    {
        var app = Build(args);
        // Migrations run before the server starts listening, so no request reaches a database with
        // the old schema.
        ApplyMigrations(app.Services);
        await app.RunAsync();
    }
}
