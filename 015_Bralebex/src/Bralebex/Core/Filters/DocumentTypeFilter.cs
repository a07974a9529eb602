/*
 * Holds optional criteria for selecting document types by activity and backoffice creation.
 */
namespace Bralebex.Core.Filters;

public class DocumentTypeFilter
{
    public bool? IsActive { get; set; }
    public bool? CanBeCreatedInBackoffice { get; set; }
}
