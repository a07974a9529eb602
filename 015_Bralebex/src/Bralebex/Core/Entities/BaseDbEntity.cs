/*
 * Shared base for stored entities, adding a nullable Guid key, creating and updating user ids, UTC
 * timestamps and a deletion flag.
 */
namespace Bralebex.Core.Entities;

public abstract class BaseDbEntity : BaseEntity {
    public Guid? Id { get; set; }
    public Guid? CreatedByUserId { get; set; }
    public Guid? UpdatedByUserId { get; set; }

    /// <summary>
    /// Both timestamps are read from UtcNow separately at construction, so they can differ slightly
    /// on a new object.
    /// </summary>
    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;
    public DateTime UpdatedAt { get; set; } = DateTime.UtcNow;
    public bool IsDeleted { get; set; } = false;
}
