/*
 * Links a backoffice configuration and a document type to one series. Every foreign key here is
 * nullable.
 */
using Bralebex.Core.Common;

namespace Bralebex.Core.Entities;

public class BackofficeDocumentTypeSeriesDefault
    : BaseDbEntity
{
    public Guid? BackofficeConfigurationId { get; set; }

    public Guid? DocumentTypeId { get; set; }

    public Guid? SeriesId { get; set; }

    public DocumentType? DocumentType { get; set; }

    public Series? Series { get; set; }

    
}
