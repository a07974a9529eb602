using Bralebex.Core.Entities;
using Bralebex.Core.Enums;

namespace Bralebex.Core.ValueObjects;

/// <summary>
/// A lot in stock with its total quantity and how close it is to its best-before date.
/// </summary>
public class LotValidityRisk
{
    public required Product Product { get; init; }

    public required Lot Lot { get; init; }

    public required UOM Uom { get; init; }

    public required decimal Quantity { get; init; }

    public required DateTime ExpiryDate { get; init; }

    public required int DaysRemaining { get; init; }

    public ValidityRiskStatus Status => ValidityRiskStatus.FromDaysRemaining(DaysRemaining);

    public ValidityRiskStatusCode StatusCode => Status.Code;
}
