/*
 * Holds a document status code, description and color; the color is init-only.
 */
namespace Bralebex.Core.Entities;

public class DocumentStatus : BaseEntity
{
    public string Code { get; set; } = string.Empty;

    public string Description { get; set; } = string.Empty;

    public string Color { get; init; } = string.Empty;
}
