/*
 * Contract to apply pending migrations or roll back, either to a named target or by a number of
 * steps.
 */
namespace Bralebex.Persistence.EFCore.Interfaces;

public interface IMigrationService
{
    void ApplyPendingMigrations();
    void RollbackTo(string targetShortNameOrFullId);
    void RollbackSteps(int steps);
}
