/*
 * Applies and reverts EF Core migrations for AppDbContext by driving IMigrator one migration at a
 * time. Rollback targets can be given as a full id or as the name after its first underscore, and
 * step counts are resolved against the applied list in its returned order.
 */
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.EFCore.Interfaces;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.Extensions.Logging;

namespace Bralebex.Persistence.EFCore.Services;

public sealed class EfCoreMigrationService : IMigrationService
{
    private readonly AppDbContext _dbContext;
    private readonly ILogger<EfCoreMigrationService> _logger;

    public EfCoreMigrationService(AppDbContext dbContext, ILogger<EfCoreMigrationService> logger)
    {
        _dbContext = dbContext;
        _logger = logger;
    }

    /// <summary>
    /// Each Migrate call moves the database to exactly that migration, so walking the pending list
    /// in order applies the migrations one by one; with nothing pending it does nothing.
    /// </summary>
    public void ApplyPendingMigrations()
    {
        var migrator = _dbContext.GetService<IMigrator>();
        var pending = _dbContext.Database.GetPendingMigrations();

        if (pending.Any())
        {
            Console.WriteLine("A correr migrações de base de dados...");

            foreach (var migration in pending)
            {
                Console.WriteLine("A correr " + migration);
                migrator.Migrate(migration);
            }
        }
    }

    public void RollbackTo(string targetShortNameOrFullId)
    {
        var migrator = _dbContext.GetService<IMigrator>();

        // Target matching is case-insensitive against both forms, and the first applied migration
        // that matches wins; for example, "123_Add_Sites" also matches "Add_Sites".
        var applied = _dbContext.Database.GetAppliedMigrations().ToList();
        if (applied.Count == 0)
            throw new InvalidOperationException("No applied migrations to rollback.");

        // Map short -> full for convenience
        var allApplied = applied.Select(full => new { Full = full, Short = ToShortName(full) }).ToList();

        // Resolve the user target (accepts full or short)
        var targetFull = allApplied.FirstOrDefault(x =>
            x.Short.Equals(targetShortNameOrFullId, StringComparison.OrdinalIgnoreCase) ||
            x.Full.Equals(targetShortNameOrFullId, StringComparison.OrdinalIgnoreCase))?.Full
            ?? throw new InvalidOperationException($"Migration '{targetShortNameOrFullId}' was not found among applied migrations.");

        // The later Migrate call reverts every migration applied after the target, while the
        // target itself stays applied.
        if (_logger.IsEnabled(LogLevel.Information))
        {
            _logger.LogInformation(
                "Rolling back to EF target '{EfTarget}' (user target '{UserTarget}')",
                targetFull, targetShortNameOrFullId);
        }

        // Let EF handle executing each Down() and removing the history rows.
        migrator.Migrate(targetFull);

        if (_logger.IsEnabled(LogLevel.Information))
            _logger.LogInformation("Rollback complete.");
    }

    public void RollbackSteps(int steps)
    {
        if (steps <= 0)
            throw new ArgumentOutOfRangeException(nameof(steps), "Steps must be a positive integer.");

        var migrator = _dbContext.GetService<IMigrator>();

        var appliedOrdered = _dbContext.Database.GetAppliedMigrations().ToList();
        if (appliedOrdered.Count == 0)
            throw new InvalidOperationException("No applied migrations to rollback.");

        var currentFull = appliedOrdered.Last();

        // Find the target index by counting backwards
        int targetIdx = appliedOrdered.Count - 1 - steps;

        // With applied A, B, C, D and steps 2, targetIdx is 1 and C and D are affected. When steps
        // reach past the first migration, targetIdx is negative and every applied migration is
        // reverted.
        List<string> affectedMigrations = targetIdx >= 0
            ? appliedOrdered.Skip(targetIdx + 1).ToList()
            : appliedOrdered.ToList();

        // Migrate the database one migration at a time
        Console.WriteLine("A reverter migrações de base de dados...");
        // Working newest first, each migration is undone by migrating to the one just before it in
        // the applied list. The first migration instead migrates to "0", which reverts everything.
        // In the example, D migrates to C, then C migrates to B.
        foreach (var migration in affectedMigrations.AsEnumerable().Reverse())
        {
            var migrationIdx = appliedOrdered.IndexOf(migration) - 1;
            var target = migrationIdx >= 0 ? appliedOrdered[migrationIdx] : "0";

            Console.WriteLine("A reverter " + migration);
                migrator.Migrate(target);
        }

        if (_logger.IsEnabled(LogLevel.Information))
            _logger.LogInformation("Rollback {Steps} step(s) complete.", steps);
    }

    /// <summary>
    /// Drops the part before the first underscore and keeps the rest, including any later
    /// underscores; an id with no underscore is returned unchanged.
    /// </summary>
    private static string ToShortName(string fullId)
    {
        var parts = fullId.Split('_');
        return parts.Length <= 1 ? fullId : string.Join('_', parts.Skip(1));
    }
}
