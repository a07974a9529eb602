/*
 * Records one document moving from a previous status to a new one, with free-text notes.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Bralebex.Core.Entities;

public class DocumentStatusChange : BaseDbEntity
{
    public Guid DocumentId { get; set; }
    public Guid PreviousStatusId { get; set; }
    public Guid NewStatusId { get; set; }
    public string Notes { get; set; }
}
