using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using CommunityToolkit.Mvvm.ComponentModel;
using Bralebex.Backoffice.UI;
using Bralebex.Core.Entities;
using Bralebex.Core.Enums;
using Bralebex.Events;
using Bralebex.Reporting;

namespace Bralebex.Backoffice.UI.ViewModels;

public partial class DocumentRPDetailVM : ObservableObject
{
    /// <summary>
    ///     Resolved fields for one component, ready to be saved as a production run supply.
    /// </summary>
    private sealed record ComponentPersistenceInfo(
        Guid? ProductionRunSupplyId,
        Product Product,
        ProductPackaging ProductPackaging,
        UOM UOM,
        Lot Lot,
        Location OriginLocation,
        HandlingUnit OriginHandlingUnit,
        Guid BatchId,
        IReadOnlyList<DocumentLineAllocation> OriginAllocations);

    /// <summary>
    ///     One batch and the weight it contributes.
    /// </summary>
    private sealed record WeightedBatch(Guid BatchId, decimal Weight);

    /// <summary>
    ///     One source <see cref="DocumentLineAllocation" /> and the quantity taken from it.
    /// </summary>
    private sealed record SourceAllocationPortion(
        DocumentLineAllocation Source,
        decimal Quantity);
}
