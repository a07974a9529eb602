/*
 * Entity for a document status: a code, its description and a read-only color.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Bralebex.Core.Entities;

public class DocumentStatus : BaseDbEntity
{
    public string Code { get; set; }
    public string Description { get; set; }
    public string Color { get; }
}
