/*
 * Builds the view models for one output group on a batch results page: a row that holds the
 * classifier target for a product and a child entry per batch holding that batch's registered
 * quantity and a manual adjustment. Each child reports edits through the callback it is given, and
 * the row re-sums its children into reconciled totals, status texts and colours. The row's
 * Distribute command splits a whole-number target across the batches in proportion to each batch's
 * registered size quantity. An _isRefreshing flag keeps nested property-change handlers from
 * re-running the row refresh while a bulk update is in progress.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using System.Collections.ObjectModel;
using System.Linq;
using Bralebex.Core.Models;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// Quantidade lançada por ninhada para um produto ou subproduto de um grupo de saída.
/// </summary>
public partial class BatchResultAllocationVM : ObservableObject
{
    /// <summary>
    /// Callback run after each adjustment edit, except for the one made while the constructor runs.
    /// </summary>
    private readonly Action _changed;
    private readonly decimal? _totalEggsOverride;
    /// <summary>
    /// Starts true so that setting QuantityAdjustment inside the constructor does not call _changed
    /// before the object is fully built.
    /// </summary>
    private bool _isInitializing = true;

    public Guid BatchId { get; }
    public string BatchCode { get; }
    public string ResultCode { get; }
    public string ResultName { get; }
    public string UomAbbreviation { get; }
    public ProductionResultKind Kind { get; }

    public bool CanAdjust => Kind is ProductionResultKind.FinishedProduct
        or ProductionResultKind.SemiFinishedProduct
        or ProductionResultKind.ByProduct;

    public decimal RegisteredQuantity { get; }
    /// <summary>
    /// Quantity shown to the user; falls back to RegisteredQuantity when the constructor gets no
    /// display value.
    /// </summary>
    public decimal DisplayRegisteredQuantity { get; }

    [ObservableProperty]
    private decimal _quantityAdjustment;

    /// <summary>
    /// Example: registered 120 with adjustment -5 gives 115.
    /// </summary>
    public decimal ReconciledQuantity => RegisteredQuantity + QuantityAdjustment;

    public decimal ComparisonQuantity => ReconciledQuantity;

    public decimal TotalOutputQuantity => ComparisonQuantity;

    /// <summary>
    /// Valor exibido em Total. <see cref="ProductionResultKind.FinishedProduct"/> usa ovos;
    /// os restantes tipos usam a quantidade total.
    /// </summary>
    public decimal? TotalEggs => Kind == ProductionResultKind.FinishedProduct ? _totalEggsOverride : TotalOutputQuantity;

    public bool IsLocallyValid
    {
        get
        {
            // Finished products only need a non-negative registered quantity; fractional values
            // and the adjustment are not checked for them.
            if (Kind == ProductionResultKind.FinishedProduct)
            {
                return RegisteredQuantity >= 0;
            }

            // Other kinds must stay in whole units. Registered 10 with adjustment -3 passes (7);
            // adjustment 0.5 fails, and so does -12 because the result is negative.
            return IsWholeNumber(RegisteredQuantity)
                && RegisteredQuantity >= 0
                && IsWholeNumber(QuantityAdjustment)
                && ReconciledQuantity >= 0
                && IsWholeNumber(ReconciledQuantity);
        }
    }

    public BatchResultAllocationVM(
        Guid batchId,
        string batchCode,
        string resultCode,
        string resultName,
        ProductionResultKind kind,
        decimal registeredQuantity,
        decimal quantityAdjustment,
        Action changed,
        string? uomAbbreviation = null,
        decimal? totalEggsOverride = null,
        decimal? displayRegisteredQuantity = null)
    {
        BatchId = batchId;
        BatchCode = batchCode;
        ResultCode = resultCode;
        ResultName = resultName;
        Kind = kind;
        UomAbbreviation = uomAbbreviation ?? string.Empty;
        RegisteredQuantity = registeredQuantity;
        DisplayRegisteredQuantity = displayRegisteredQuantity ?? registeredQuantity;
        _changed = changed;
        _totalEggsOverride = totalEggsOverride;
        // The generated setter only raises a change when the value differs from 0, so a zero
        // adjustment triggers no notifications here.
        QuantityAdjustment = quantityAdjustment;
        _isInitializing = false;
    }

    /// <summary>
    /// Truncate drops the fraction, so only values without a fractional part compare equal; 4.0
    /// passes, 4.5 does not.
    /// </summary>
    private static bool IsWholeNumber(decimal value) => decimal.Truncate(value) == value;

    /// <summary>
    /// Every value derived from the adjustment is re-announced so that bindings refresh before the
    /// owner is told.
    /// </summary>
    partial void OnQuantityAdjustmentChanged(decimal oldValue, decimal newValue)
    {
        OnPropertyChanged(nameof(ReconciledQuantity));
        OnPropertyChanged(nameof(ComparisonQuantity));
        OnPropertyChanged(nameof(TotalOutputQuantity));
        OnPropertyChanged(nameof(TotalEggs));
        OnPropertyChanged(nameof(IsLocallyValid));
        if (!_isInitializing) _changed();
    }
}

/// <summary>
/// Linha de um grupo de saída da página de resultados da ninhada.
/// Soma as saídas de todas as ninhadas selecionadas e concilia a soma com o alvo.
/// </summary>
public partial class ProductionResultVM : ObservableObject
{
    /// <summary>
    /// Returns the registered size quantity for a batch id; Distribute uses it as that batch's
    /// weight.
    /// </summary>
    private readonly Func<Guid, decimal> _registeredSizeQuantityForBatch;
    private readonly Action _changed;
    /// <summary>
    /// While true, HandleBatchAllocationChanged, OnTargetQuantityChanged and RefreshCalculations
    /// skip the row refresh, so a bulk update raises it once at the end.
    /// </summary>
    private bool _isRefreshing;
    private bool _hasClassifierQuantity;
    private bool _isCategoryFlowReconciled;
    /// <summary>
    /// Set only through SetReconciliationState and not calculated from the batches.
    /// </summary>
    private decimal _actualOutputQuantity;

    public string Code { get; }
    public string Name { get; }
    public ProductionResultKind Kind { get; }
    public decimal RecordedDuringProductionQuantity { get; }

    [ObservableProperty]
    private decimal _targetQuantity;

    /// <summary>
    /// Indica se o produto já recebeu uma base informada pela balança classificadora.
    /// A ausência mantém o alvo vazio.
    /// </summary>
    public bool HasClassifierQuantity => _hasClassifierQuantity;

    /// <summary>
    /// Null means no classifier value has been received. Setting a number marks it as received and
    /// makes it the target.
    /// </summary>
    public decimal? ClassifierQuantity
    {
        get => _hasClassifierQuantity ? TargetQuantity : null;
        set
        {
            if (value is null)
            {
                ClearClassifierQuantity();
                return;
            }

            bool wasReceived = _hasClassifierQuantity;
            _hasClassifierQuantity = true;
            if (!wasReceived)
            {
                OnPropertyChanged(nameof(HasClassifierQuantity));
            }

            // Assigning an unchanged value would not run OnTargetQuantityChanged, so the else
            // branch refreshes by hand. Example: a row with target 0 and no classifier value that
            // receives 0 changes from "Por preencher" to a checked status.
            if (TargetQuantity != value.Value)
            {
                TargetQuantity = value.Value;
            }
            else
            {
                RaiseCalculatedProperties();
                _changed();
            }

            OnPropertyChanged(nameof(ClassifierQuantity));
        }
    }

    public bool CanAdjustAllocations => Kind is ProductionResultKind.FinishedProduct
        or ProductionResultKind.SemiFinishedProduct
        or ProductionResultKind.ByProduct;

    /// <summary>
    /// The command can run only after a valid classifier target exists and at least one batch entry
    /// is present.
    /// </summary>
    public bool CanDistribute => CanAdjustAllocations && IsTargetValid && BatchAllocations.Count > 0;

    /// <summary>
    /// Soma a produção registada em tempo real para este resultado nas ninhadas atuais.
    /// </summary>
    public decimal RegisteredQuantity => BatchAllocations.Sum(x => x.RegisteredQuantity);

    /// <summary>
    /// Diferença visual entre o valor final e os registos de produção em tempo real.
    /// Não altera cálculos, ninhadas, registos ou quantidades.
    /// </summary>
    public decimal ProductionDifference => TargetQuantity - RecordedDuringProductionQuantity;

    /// <summary>
    /// Example: target 1200 with 1180 recorded gives "+20"; -20 already carries its sign from N0;
    /// without a classifier value it shows "—".
    /// </summary>
    public string ProductionDifferenceText =>
        _hasClassifierQuantity
            ? ProductionDifference > 0 ? $"+{ProductionDifference:N0}" : $"{ProductionDifference:N0}"
            : "—";

    public string ProductionDifferenceForeground =>
        _hasClassifierQuantity && ProductionDifference != 0 ? "#A85D00" : "#667085";

    public decimal ReconciledQuantity => BatchAllocations.Sum(x => x.ComparisonQuantity);

    /// <summary>
    /// A positive value means the batches deliver more than the target.
    /// </summary>
    public decimal QuantityDifference => ReconciledQuantity - TargetQuantity;

    /// <summary>
    /// Quantidade por categoria após o ajuste final de classificação.
    /// </summary>
    public decimal ActualOutputQuantity => _actualOutputQuantity;

    public bool IsTargetValid => _hasClassifierQuantity && TargetQuantity >= 0 && IsWholeNumber(TargetQuantity);

    public bool AreAllocationsLocallyValid => BatchAllocations.All(x => x.IsLocallyValid);

    public bool IsQuantityReconciled => QuantityDifference == 0;

    public bool IsFullyReconciled => IsTargetValid && AreAllocationsLocallyValid && IsQuantityReconciled;

    /// <summary>
    /// A categoria só deve aparecer como conciliada quando a classificadora tiver
    /// confirmado um valor válido e as ninhadas entregarem exatamente esse valor.
    /// </summary>
    public bool IsClassifierRowReconciled => IsTargetValid && (ActualOutputQuantity == TargetQuantity || _isCategoryFlowReconciled);

    public string StatusText
    {
        get
        {
            // A missing classifier value takes precedence over any reconciliation result.
            if (!_hasClassifierQuantity) return "Por preencher";
            return IsClassifierRowReconciled ? "Conciliado" : "Diferença";
        }
    }
    public string StatusBackground => IsClassifierRowReconciled ? "#EAF7EE" : "#FEEEEC";
    public string StatusForeground => IsClassifierRowReconciled ? "#187A3A" : "#B42318";
    public string StatusBorder => IsClassifierRowReconciled ? "#A7D7B5" : "#F0B5B0";

    public string DifferenceSummaryText =>
        _hasClassifierQuantity
            ? $"{FormatSigned(QuantityDifference, "N0")} ovos"
            : "Classificadora por preencher";

    public ObservableCollection<BatchResultAllocationVM> BatchAllocations { get; } = new();

    public ProductionResultVM(string code, string name, ProductionResultKind kind,
        decimal targetQuantity,
        decimal recordedDuringProductionQuantity,
        Func<Guid, decimal> registeredSizeQuantityForBatch,
        Action changed,
        bool hasClassifierQuantity)
    {
        Code = code;
        Name = name;
        Kind = kind;
        RecordedDuringProductionQuantity = recordedDuringProductionQuantity;
        _registeredSizeQuantityForBatch = registeredSizeQuantityForBatch;
        _changed = changed;
        _hasClassifierQuantity = hasClassifierQuantity;
        // Set after _hasClassifierQuantity so the derived values see the right flag. A non-zero
        // target runs OnTargetQuantityChanged, and with it _changed, while the constructor is
        // still running.
        TargetQuantity = targetQuantity;
    }

    public void HandleBatchAllocationChanged()
    {
        if (!_isRefreshing) RefreshCalculations();
    }

    /// <summary>
    /// Returns early when there is nothing to clear. Otherwise it sets the target to 0 under the
    /// refresh guard and raises the notifications and _changed once at the end.
    /// </summary>
    private void ClearClassifierQuantity()
    {
        if (!_hasClassifierQuantity && TargetQuantity == 0)
        {
            return;
        }

        _isRefreshing = true;
        try
        {
            _hasClassifierQuantity = false;
            TargetQuantity = 0;
        }
        finally { _isRefreshing = false; }

        OnPropertyChanged(nameof(HasClassifierQuantity));
        OnPropertyChanged(nameof(ClassifierQuantity));
        RaiseCalculatedProperties();
        _changed();
    }

    [RelayCommand(CanExecute = nameof(CanDistribute))]
    private void Distribute()
    {
        // Only adjustable batches receive a share; the others keep their current quantity and
        // still count in ReconciledQuantity.
        var rows = BatchAllocations.Where(x => x.CanAdjust).ToList();
        if (rows.Count == 0 || !IsWholeNumber(TargetQuantity) || TargetQuantity < 0) return;

        // Negative weights are clamped to 0 so they cannot reduce another batch's share.
        var weighted = rows.Select((allocation, index) => new
        {
            Allocation = allocation,
            Index = index,
            Weight = Math.Max(0, _registeredSizeQuantityForBatch(allocation.BatchId))
        }).ToList();

        decimal totalWeight = weighted.Sum(x => x.Weight);
        if (totalWeight <= 0)
        {
            // Sem produção em tempo real, a distribuição é igual entre ninhadas.
            weighted = rows.Select((allocation, index) => new { Allocation = allocation, Index = index, Weight = 1m }).ToList();
            totalWeight = weighted.Count;
        }

        // Shares use largest-remainder rounding. Each batch gets the floor of its exact share, and
        // the units lost to rounding go to the largest fractions.
        var shares = weighted.Select(x =>
        {
            decimal exact = TargetQuantity * x.Weight / totalWeight;
            decimal floor = decimal.Floor(exact);
            return new { x.Allocation, x.Index, Floor = floor, Fraction = exact - floor };
        }).ToList();

        // The target is whole, so the remainder is a whole number of units lower than the number
        // of batches. Example: target 10 over three equal weights gives floors 3+3+3, a remainder
        // of 1, and equal fractions. The tie goes to the lowest index, so the result is 4, 3, 3.
        int remainder = (int)(TargetQuantity - shares.Sum(x => x.Floor));
        var receiveOneMore = shares
            .OrderByDescending(x => x.Fraction)
            .ThenBy(x => x.Index)
            .Take(remainder)
            .Select(x => x.Index)
            .ToHashSet();

        _isRefreshing = true;
        try
        {
            foreach (var share in shares)
            {
                decimal reconciled = share.Floor + (receiveOneMore.Contains(share.Index) ? 1m : 0m);
                // The reconciled share is stored as an adjustment against the registered quantity,
                // so registered 5 with a share of 4 becomes -1.
                share.Allocation.QuantityAdjustment = reconciled - share.Allocation.RegisteredQuantity;
            }
        }
        finally { _isRefreshing = false; }

        // The guard is already cleared, so this single call raises all derived values and notifies
        // the owner once.
        RefreshCalculations();
    }

    public void SetReconciliationState(decimal actualOutputQuantity, bool isCategoryFlowReconciled)
    {
        // Unchanged inputs raise nothing. This method never calls _changed and only refreshes the
        // row's bindings.
        if (_actualOutputQuantity == actualOutputQuantity && _isCategoryFlowReconciled == isCategoryFlowReconciled)
            return;

        _actualOutputQuantity = actualOutputQuantity;
        _isCategoryFlowReconciled = isCategoryFlowReconciled;
        RaiseCalculatedProperties();
    }

    public void RefreshDerivedValues() => RaiseCalculatedProperties();


    public void RefreshCalculations()
    {
        // Prevents re-entry if _changed triggers another refresh of this row before it returns.
        if (_isRefreshing) return;
        _isRefreshing = true;
        try { RaiseCalculatedProperties(); _changed(); }
        finally { _isRefreshing = false; }
    }

    /// <summary>
    /// Raises notifications only and does not call _changed. It also re-evaluates whether
    /// Distribute can execute.
    /// </summary>
    private void RaiseCalculatedProperties()
    {
        OnPropertyChanged(nameof(CanDistribute));
        OnPropertyChanged(nameof(HasClassifierQuantity));
        OnPropertyChanged(nameof(ClassifierQuantity));
        OnPropertyChanged(nameof(RegisteredQuantity));
        OnPropertyChanged(nameof(ProductionDifference));
        OnPropertyChanged(nameof(ProductionDifferenceText));
        OnPropertyChanged(nameof(ProductionDifferenceForeground));
        OnPropertyChanged(nameof(ReconciledQuantity));
        OnPropertyChanged(nameof(QuantityDifference));
        OnPropertyChanged(nameof(ActualOutputQuantity));
        OnPropertyChanged(nameof(IsTargetValid));
        OnPropertyChanged(nameof(AreAllocationsLocallyValid));
        OnPropertyChanged(nameof(IsQuantityReconciled));
        OnPropertyChanged(nameof(IsFullyReconciled));
        OnPropertyChanged(nameof(IsClassifierRowReconciled));
        OnPropertyChanged(nameof(StatusText));
        OnPropertyChanged(nameof(StatusBackground));
        OnPropertyChanged(nameof(StatusForeground));
        OnPropertyChanged(nameof(StatusBorder));
        OnPropertyChanged(nameof(DifferenceSummaryText));
        DistributeCommand.NotifyCanExecuteChanged();
    }



    private static bool IsWholeNumber(decimal value) => decimal.Truncate(value) == value;

    /// <summary>
    /// Only positive values get an explicit "+"; negative values already get "-" from the format
    /// string.
    /// </summary>
    private static string FormatSigned(decimal value, string format)
        => value > 0 ? "+" + value.ToString(format) : value.ToString(format);

    /// <summary>
    /// The values tied directly to the target are raised here first; the full refresh and _changed
    /// are skipped while a bulk update holds the guard.
    /// </summary>
    partial void OnTargetQuantityChanged(decimal oldValue, decimal newValue)
    {
        OnPropertyChanged(nameof(ClassifierQuantity));
        OnPropertyChanged(nameof(ProductionDifference));
        OnPropertyChanged(nameof(ProductionDifferenceText));
        OnPropertyChanged(nameof(ProductionDifferenceForeground));
        if (!_isRefreshing) RefreshCalculations();
    }
}
