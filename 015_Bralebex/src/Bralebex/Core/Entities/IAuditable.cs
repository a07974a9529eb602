namespace Bralebex.Core.Entities;

/// <summary>
/// Marks an entity whose creation and last change are recorded (see <see cref="BaseDbEntity"/>).
/// </summary>
public interface IAuditable
{
}
