/*
 * Tests the migrations with a private service container: the database context runs on a SQLite
 * file in the temp folder and is paired with the EF Core migration service, and every step runs in
 * a fresh scope. One test migrates an empty database, checks that it matches the model and holds
 * the seed rows, rolls back one migration, then migrates forward again. The other test checks that
 * a rollback throws when no migrations have been applied. Each test instance gets its own file,
 * deleted on dispose.
 */
using Bralebex.Core.Entities;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.EFCore.Interfaces;
using Bralebex.Persistence.EFCore.Services;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;

namespace Bralebex.Tests;

public class MigrationTests : IDisposable
{
    /// <summary>
    /// A new GUID per instance gives each test its own database file, since xUnit creates one class
    /// instance per test.
    /// </summary>
    private readonly string _databaseFile = Path.Combine(Path.GetTempPath(), $"bralebex-migrations-{Guid.NewGuid():N}.db");
    private readonly ServiceProvider _services;

    /// <summary>
    /// The services the server registers for its database: the context on SQLite with the SQLite
    /// migrations assembly, and the migration service.
    /// </summary>
    public MigrationTests()
    {
        var services = new ServiceCollection();
        services.AddLogging();
        services.AddDbContext<AppDbContext>(options => options.UseSqlite(
            $"Data Source={_databaseFile}",
            sqliteOptions => sqliteOptions.MigrationsAssembly("Bralebex.Migrations.Sqlite")));
        services.AddScoped<IMigrationService, EfCoreMigrationService>();
        _services = services.BuildServiceProvider();
    }

    [Fact]
    public void EmptyDatabase_MigratesToTheModelWithSeedRows_AndRollsBackOneStepAndForward()
    {
        Migrate();
        AssertAtModel();

        // Each block opens its own scope, so every step gets a new context instead of one that
        // still tracks entities from an earlier step.
        using (var scope = _services.CreateScope())
        {
            var db = scope.ServiceProvider.GetRequiredService<AppDbContext>();

            // Exactly fourteen seeded document types are expected, so the count breaks if a
            // migration adds or removes one.
            Assert.Equal(14, db.DocumentTypes.Count());
            Assert.NotNull(db.DocumentTypes.Find(DocumentType.ECId));
            Assert.NotNull(db.DocumentStatuses.Find(DocumentStatus.ConfirmedId));
            Assert.True(db.DocumentTypeDocumentStatusMappings.Any(m => m.DocumentTypeId == DocumentType.OPId && m.IsInitial));
            Assert.NotNull(db.TerminalTypes.Find(TerminalType.HandheldId));
            Assert.NotNull(db.TerminalScreens.Find(TerminalScreen.QuickMovementId));
            // Only the three named run statuses are counted, not all rows.
            Assert.Equal(3, db.ProductionRunStatuses.Count(s => s.Id == ProductionRunStatus.InProgressId || s.Id == ProductionRunStatus.FinishedId || s.Id == ProductionRunStatus.ConfirmedId));
            Assert.NotNull(db.ProductionRunSupplyStatuses.Find(ProductionRunSupplyStatus.FinishedId));
            Assert.NotNull(db.Locations.Find(Location.InTransitId));
            Assert.NotNull(db.LocationTypes.Find(LocationType.PackingCentreId));
            Assert.NotNull(db.LotTypes.Find(LotType.RawEggId));
            Assert.NotNull(db.ProductTypes.Find(ProductType.LiquidEggId));
            Assert.NotNull(db.UOM.Find(UOM.BaseUnitId));
            Assert.Equal("Portugal", db.Countries.Single(c => c.Iso2 == "PT").Name);
            Assert.Single(db.Companies);
            Assert.Single(db.StockTrackingTypes, t => t.Code == "lot");

            User sa = db.Users.Single(u => u.Username == "sa");
            Assert.True(sa.IsActive);
            // The seeded password is stored as a BCrypt hash, so it is checked with Verify rather
            // than compared as text.
            Assert.True(BCrypt.Net.BCrypt.Verify("bralebex", sa.Password));
            Assert.Equal("1234", sa.PinCode);
        }

        using (var scope = _services.CreateScope())
        {
            scope.ServiceProvider.GetRequiredService<IMigrationService>().RollbackSteps(1);
            var db = scope.ServiceProvider.GetRequiredService<AppDbContext>();
            // Single also asserts that the one rolled-back migration is the only pending one.
            Assert.Equal("20261213100000_InsertConfirmedRFDocumentStatusMapping", db.Database.GetPendingMigrations().Single());
        }

        Migrate();
        AssertAtModel();
    }

    [Fact]
    public void RollbackSteps_OnADatabaseWithoutMigrations_Throws()
    {
        using var scope = _services.CreateScope();
        var migrations = scope.ServiceProvider.GetRequiredService<IMigrationService>();

        Assert.Throws<InvalidOperationException>(() => migrations.RollbackSteps(1));
    }

    private void Migrate()
    {
        using var scope = _services.CreateScope();
        scope.ServiceProvider.GetRequiredService<IMigrationService>().ApplyPendingMigrations();
    }

    private void AssertAtModel()
    {
        using var scope = _services.CreateScope();
        var db = scope.ServiceProvider.GetRequiredService<AppDbContext>();
        // With no pending migrations and no pending model changes, the applied migrations match
        // the current model. The grading results table must also be queryable and empty.
        Assert.Empty(db.Database.GetPendingMigrations());
        Assert.False(db.Database.HasPendingModelChanges());
        Assert.Empty(db.DocumentEggGradingResults);
    }

    public void Dispose()
    {
        _services.Dispose();
        // Pooled SQLite connections can keep the file open, so the pools are cleared before the
        // file is deleted.
        SqliteConnection.ClearAllPools();
        File.Delete(_databaseFile);
    }
}
