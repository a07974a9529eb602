/*
 * Enumerates the roles a document line can take, each pinned to an explicit integer from 0 to 16.
 */
namespace Bralebex.Core.Enums;

/// <summary>
/// Role of a line within a document.
/// </summary>
public enum DocumentLineType
{
    /// <summary>
    /// Explicit values mean reordering or inserting members leaves each existing role's number
    /// unchanged.
    /// </summary>
    Section = 0,
    Note = 1,
    Item = 2,
    Consumable = 3,
    Component = 4,
    EggInputComponent = 5,
    FinishedProduct = 6,
    ByProduct = 7,
    Breakage = 8,
    TransformationInput = 9,
    TransformationOutput = 10,
    IndependentProduction = 11,
    PrimaryCrackedReportLine = 12,
    EggProductionBalanceOutput = 13,
    EggProductionFixedProduct = 14,
    RepackedProduct = 15,
    Parent = 16
}
