/*
 * Immutable lease that ties a document to a session and a terminal until ExpiresAt. All four
 * values must be set when the lease is created.
 */
using Bralebex.Core.Common;

namespace Bralebex.Core.Entities;

public sealed class DocumentLease : BaseEntity
{
    public required Guid DocumentId { get; init; }

    public required string SessionId { get; init; }

    public required Guid TerminalId { get; init; }

    public required DateTimeOffset ExpiresAt
    { get; init; }
}
