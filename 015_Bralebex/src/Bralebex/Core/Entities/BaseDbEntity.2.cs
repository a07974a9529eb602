/*
 * Base entity fields: a nullable Guid id, the creating and updating user ids, creation and update
 * times, and a deletion flag, with a type shape generated by PolyType.
 */
using System.Text.Json.Serialization;
using PolyType;

namespace Bralebex.Core.Entities;

[GenerateShape]
public partial class BaseDbEntity
{
    public Guid? Id { get; set; }
    public Guid? CreatedByUserId { get; set; }
    public Guid? UpdatedByUserId { get; set; }
    public DateTime CreatedAt { get; set; }
    public DateTime UpdatedAt { get; set; }
    public bool IsDeleted { get; set; }
}
