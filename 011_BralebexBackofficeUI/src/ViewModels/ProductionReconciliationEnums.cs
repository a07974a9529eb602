namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// What a production result line stands for in the production reconciliation.
/// </summary>
public enum ProductionResultKind
{
    FinishedProduct,
    SemiFinishedProduct,
    ByProduct,
    NewByProduct,
    Egg,
    EggSize,
    Size,
    ConfiguredSize,
    Classification,
    Cracked,
    Dirty,
    Liquid
}

/// <summary>
/// Where a production component (input) came from.
/// </summary>
public enum ProductionComponentKind
{
    Raw,
    Stock,
    DirectFeed,
    PalletStock,
    ManualCorrection
}

/// <summary>
/// How a result quantity was allocated to a batch.
/// </summary>
public enum AllocationOrigin
{
    Registered,
    Machine,
    AutoProportional,
    Manual
}

/// <summary>
/// The stage of the intermediate stock between grading and packing.
/// </summary>
public enum IntermediateStockStage
{
    ClassifierToPrimary,
    PrimaryPackaging,
    SecondaryPackaging
}

public enum ReconciliationIssueSeverity
{
    Info,
    Warning,
    Blocking
}
