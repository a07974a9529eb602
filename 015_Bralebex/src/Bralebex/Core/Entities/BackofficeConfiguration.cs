/*
 * Backoffice settings entity holding one optional default series and a one-to-many list of
 * per-document-type series defaults. Each default is a BackofficeDocumentTypeSeriesDefault row.
 */
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Enums;
using Bralebex.Core.ValueObjects;
using System.ComponentModel.DataAnnotations.Schema;

namespace Bralebex.Core.Entities;

public class BackofficeConfiguration : BaseDbEntity
{
    public Guid? DefaultSeriesId { get; set; }
    public Series? DefaultSeries { get; set; }

    // 1:N
    public List<BackofficeDocumentTypeSeriesDefault>? DocumentTypeSeriesDefaults { get; set; }

   
}
