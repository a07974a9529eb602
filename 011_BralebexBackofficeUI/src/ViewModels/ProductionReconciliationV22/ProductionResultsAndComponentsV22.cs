/*
 * View models for reconciling a production run: ProductionComponentVM holds one input component's
 * registered quantity plus a manual adjustment, and ProductionResultVM holds one output result's
 * machine count and mass, its adjustments and its per-batch allocations. Both expose derived
 * values as computed properties. When an editable field changes, they raise change notifications
 * for those values and then invoke the changed callback passed to their constructor.
 * ProductionResultVM can also spread its accepted quantity over its writable batch allocations in
 * proportion to each batch's configured output, suppressing nested refreshes while it writes them.
 */
using System.Collections.ObjectModel;
using Bralebex.Core.Services;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bralebex.Backoffice.Services;

namespace Bralebex.Backoffice.UI.ViewModels.ProductionReconciliationV22;

public partial class ProductionComponentVM : ObservableObject
{
	/// <summary>
	/// The empty first entry means no reason is chosen; IsLocallyValid treats a blank reason as
	/// missing, which is allowed only while AdjustmentQuantity is zero.
	/// </summary>
	public static IReadOnlyList<string> AdjustmentReasonOptions { get; } =
	[
		"", "Contagem física confirmada", "HU omitido no registo",
		"Correção de stock WMS", "Transição de lote / acumulador", "Outro — documentado"
	];

	public IReadOnlyList<string> AvailableAdjustmentReasons => AdjustmentReasonOptions;

	private readonly Action _changed;

	public Guid Id { get; }
	public Guid StockItemId { get; }
	public ProductionComponentKind ComponentKind { get; }
	public string SourceText { get; }
	public decimal RegisteredQuantity { get; }
	public decimal AvailableForAdjustment { get; }
	public bool HasAvailabilityLimit { get; }

	[ObservableProperty] private string stockItemReference;
	[ObservableProperty] private string lotCode;
	[ObservableProperty] private decimal adjustmentQuantity;
	[ObservableProperty] private decimal referenceAverageWeightGrams;
	[ObservableProperty] private string adjustmentReason;

	/// <summary>
	/// The identity, reference-average and remove flags are true only for manual corrections.
	/// </summary>
	public bool IsAddedDuringReconciliation => ComponentKind == ProductionComponentKind.ManualCorrection;
	public bool CanEditIdentity => IsAddedDuringReconciliation;
	public bool CanEditReferenceAverage => IsAddedDuringReconciliation;
	public bool CanRemove => IsAddedDuringReconciliation;
	public decimal ReconciledQuantity => RegisteredQuantity + AdjustmentQuantity;
	/// <summary>
	/// The reference average is in grams per unit, so 1200 units at 62.5 g give 1200 * 62.5 / 1000
	/// = 75 kg.
	/// </summary>
	public decimal EstimatedMassKg => ReconciledQuantity * ReferenceAverageWeightGrams / 1000m;
	public string ComponentTypeText => ComponentKind switch
	{
		ProductionComponentKind.PalletStock => "Palete / HU WMS",
		ProductionComponentKind.DirectFeed => "Alimentação direta",
		_ => "Correção manual"
	};
	public string ProvenanceText => AdjustmentQuantity == 0 ? SourceText : SourceText + " + ajuste manual";
	/// <summary>
	/// For example, registered 100 with adjustment -100 passes for a pallet component but fails for
	/// a manual correction, because ReconciledQuantity must then be strictly positive.
	/// </summary>
	public bool IsLocallyValid =>
		IsWholeNumber(RegisteredQuantity) && IsWholeNumber(AdjustmentQuantity)
		&& ReconciledQuantity >= 0 && ReferenceAverageWeightGrams > 0
		&& (AdjustmentQuantity == 0 || !string.IsNullOrWhiteSpace(AdjustmentReason))
		&& (!IsAddedDuringReconciliation || (!string.IsNullOrWhiteSpace(StockItemReference) && !string.IsNullOrWhiteSpace(LotCode) && ReconciledQuantity > 0));
	public string StatusForeground => IsLocallyValid ? "#187A3A" : "#B42318";

	public ProductionComponentVM(Guid id, Guid stockItemId, ProductionComponentKind componentKind, string stockItemReference, string lotCode, string sourceText, decimal registeredQuantity, decimal adjustmentQuantity, decimal availableForAdjustment, bool hasAvailabilityLimit, decimal referenceAverageWeightGrams, string adjustmentReason, Action changed)
	{
		Id = id;
		StockItemId = stockItemId;
		ComponentKind = componentKind;
		RegisteredQuantity = registeredQuantity;
		AvailableForAdjustment = availableForAdjustment;
		HasAvailabilityLimit = hasAvailabilityLimit;
		SourceText = sourceText;
		// _changed is assigned before the observable properties below because their generated
		// setters can run Refresh, which calls it.
		_changed = changed;
		StockItemReference = stockItemReference;
		LotCode = lotCode;
		AdjustmentQuantity = adjustmentQuantity;
		ReferenceAverageWeightGrams = referenceAverageWeightGrams;
		AdjustmentReason = adjustmentReason;
	}

	/// <summary>
	/// The generated setters notify only the changed field, so every computed property that reads
	/// it is raised here before the owner is told.
	/// </summary>
	private void Refresh()
	{
		OnPropertyChanged(nameof(ReconciledQuantity));
		OnPropertyChanged(nameof(EstimatedMassKg));
		OnPropertyChanged(nameof(ProvenanceText));
		OnPropertyChanged(nameof(IsLocallyValid));
		OnPropertyChanged(nameof(StatusForeground));
		_changed();
	}

	/// <summary>
	/// Truncate drops the fraction, so 3.0 passes and 2.5 fails.
	/// </summary>
	private static bool IsWholeNumber(decimal value) => decimal.Truncate(value) == value;

	partial void OnStockItemReferenceChanged(string oldValue, string newValue) => Refresh();
	partial void OnLotCodeChanged(string oldValue, string newValue) => Refresh();
	partial void OnAdjustmentQuantityChanged(decimal oldValue, decimal newValue) => Refresh();
	partial void OnReferenceAverageWeightGramsChanged(decimal oldValue, decimal newValue) => Refresh();
	partial void OnAdjustmentReasonChanged(string oldValue, string newValue) => Refresh();
}

public partial class ProductionResultVM : ObservableObject
{
	public static IReadOnlyList<string> AdjustmentReasonOptions { get; } =
	[
		"", "Relatório final da classificadora", "Correção de contador confirmada",
		"Reconciliação de transição de lote", "Amostragem / controlo de qualidade", "Outro — documentado"
	];

	public IReadOnlyList<string> AvailableAdjustmentReasons => AdjustmentReasonOptions;

	/// <summary>
	/// Returns a batch's configured output; CanDistribute requires these to sum above zero, and
	/// Distribute uses them as weights.
	/// </summary>
	private readonly Func<Guid, decimal> _configuredOutputForBatch;
	private readonly Action _changed;
	/// <summary>
	/// While true, RefreshCalculations returns at once, so Distribute's writes and nested refresh
	/// calls collapse into one refresh.
	/// </summary>
	private bool _isRefreshing;

	public string Code { get; }
	public string Name { get; }
	public ProductionResultKind Kind { get; }
	public decimal MachineQuantity { get; }
	public decimal MachineMassKg { get; }
	[ObservableProperty] private decimal quantityAdjustment;
	[ObservableProperty] private decimal massAdjustmentKg;
	[ObservableProperty] private string adjustmentReason = string.Empty;

	public ObservableCollection<BatchResultAllocationVM> BatchAllocations { get; } = [];
	public decimal AcceptedQuantity => MachineQuantity + QuantityAdjustment;
	public decimal AcceptedMassKg => MachineMassKg + MassAdjustmentKg;
	/// <summary>
	/// For example, 1000 units and 65 kg give 65 g; a zero or negative quantity yields 0 instead of
	/// dividing.
	/// </summary>
	public decimal AverageWeightGrams => AcceptedQuantity <= 0 ? 0 : AcceptedMassKg * 1000 / AcceptedQuantity;
	public decimal AllocatedQuantity => BatchAllocations.Sum(x => x.ComparisonQuantity);
	public decimal AllocationDifference => AllocatedQuantity - AcceptedQuantity;
	/// <summary>
	/// Requires exact equality between the summed ComparisonQuantity and AcceptedQuantity, plus
	/// every allocation being valid.
	/// </summary>
	public bool IsAllocationReconciled => BatchAllocations.All(x => x.IsLocallyValid) && AllocationDifference == 0;
	public bool HasManualAdjustment => QuantityAdjustment != 0 || MassAdjustmentKg != 0;
	public bool HasAutoAllocations => BatchAllocations.Any(x => x.Origin == AllocationOrigin.AutoProportional);
	public string SourceText => HasManualAdjustment ? "Classificadora + ajuste manual" : "Classificadora";
	public string AdjustmentStateText => HasManualAdjustment ? "AJUSTADO" : "MÁQUINA";
	/// <summary>
	/// AUTO takes precedence over OK and DIF while any allocation came from automatic distribution.
	/// </summary>
	public string AllocationStateText => HasAutoAllocations ? "AUTO" : IsAllocationReconciled ? "OK" : "DIF.";
	public string AllocationForeground => IsAllocationReconciled ? "#187A3A" : "#B42318";
	public bool IsTargetValid => AcceptedQuantity >= 0 && IsWholeNumber(AcceptedQuantity) && AcceptedMassKg >= 0
		&& (!HasManualAdjustment || !string.IsNullOrWhiteSpace(AdjustmentReason));
	/// <summary>
	/// The configured-output sum here covers all allocations, while Distribute weighs only the
	/// writable ones and re-checks its own total.
	/// </summary>
	public bool CanDistribute => Kind != ProductionResultKind.Classification
		&& IsTargetValid
		&& BatchAllocations.Any()
		&& BatchAllocations.Sum(x => _configuredOutputForBatch(x.BatchId)) > 0;
	public bool IsAverageWeightPlausible
	{
		get
		{
			// Only classification results with a nonzero count are checked; a boundary value such
			// as 73 g counts as XL and 63 g as L, and unlisted codes pass.
			if (Kind != ProductionResultKind.Classification || AcceptedQuantity == 0) return true;
			return Code switch
			{
				"XL" => AverageWeightGrams >= 73,
				"L" => AverageWeightGrams >= 63 && AverageWeightGrams < 73,
				"M" => AverageWeightGrams >= 53 && AverageWeightGrams < 63,
				"S" => AverageWeightGrams < 53,
				_ => true
			};
		}
	}

	public ProductionResultVM(string code, string name, ProductionResultKind kind, decimal machineQuantity, decimal machineMassKg, Func<Guid, decimal> configuredOutputForBatch, Action changed)
	{
		Code = code;
		Name = name;
		Kind = kind;
		MachineQuantity = machineQuantity;
		MachineMassKg = machineMassKg;
		_configuredOutputForBatch = configuredOutputForBatch;
		_changed = changed;
	}

	[RelayCommand(CanExecute = nameof(CanDistribute))]
	private void Distribute()
	{
		// Indexes used below are positions in this filtered list, not in BatchAllocations.
		var writableAllocations = BatchAllocations
			.Where(x => x.CanAllocateFromClassifier)
			.ToList();
		// Rechecked here because the command can be invoked without its CanExecute being
		// consulted.
		if (writableAllocations.Count == 0 || AcceptedQuantity < 0 || !IsWholeNumber(AcceptedQuantity)) return;

		var weighted = writableAllocations
			.Select((allocation, index) => new
			{
				Allocation = allocation,
				Index = index,
				Weight = Math.Max(0, _configuredOutputForBatch(allocation.BatchId))
			})
			.ToList();
		var totalWeight = weighted.Sum(x => x.Weight);
		if (totalWeight <= 0) return;

		var distributed = weighted.Select(x =>
		{
			// Largest-remainder split: 10 units over weights 1, 1, 1 give raw 3.33 each, floors 3,
			// and one leftover unit.
			var raw = AcceptedQuantity * x.Weight / totalWeight;
			var floor = decimal.Floor(raw);
			return new { x.Allocation, x.Index, Floor = floor, Fraction = raw - floor };
		}).ToList();

		// AcceptedQuantity and the floors are whole, so the cast is exact; the remainder is
		// smaller than the number of allocations because each fraction is below one.
		var remainder = (int)(AcceptedQuantity - distributed.Sum(x => x.Floor));
		// Leftover units go to the largest fractions, ties broken by lower index, so the example
		// above ends as 4, 3, 3 and the total equals AcceptedQuantity.
		var remainderIndexes = distributed
			.OrderByDescending(x => x.Fraction)
			.ThenBy(x => x.Index)
			.Take(remainder)
			.Select(x => x.Index)
			.ToHashSet();

		// Suppresses refreshes triggered while allocations are written; the single
		// RefreshCalculations afterwards notifies and calls _changed once.
		_isRefreshing = true;
		try
		{
			foreach (var item in distributed)
				item.Allocation.SetClassifierQuantity(item.Floor + (remainderIndexes.Contains(item.Index) ? 1 : 0), AllocationOrigin.AutoProportional);
		}
		finally
		{
			_isRefreshing = false;
		}

		RefreshCalculations();
	}

	/// <summary>
	/// Unlike RefreshCalculations, this only raises notifications and never invokes _changed.
	/// </summary>
	public void RefreshDerivedValues()
	{
		RaiseCalculatedProperties();
	}

	public void RefreshCalculations()
	{
		// Prevents re-entry when _changed leads back into this result's refresh.
		if (_isRefreshing) return;
		_isRefreshing = true;
		try
		{
			RaiseCalculatedProperties();
			_changed();
		}
		finally
		{
			_isRefreshing = false;
		}
	}

	private void RaiseCalculatedProperties()
	{
		foreach (var property in new[] { nameof(AcceptedQuantity), nameof(AcceptedMassKg), nameof(AverageWeightGrams), nameof(AllocatedQuantity), nameof(AllocationDifference), nameof(IsAllocationReconciled), nameof(HasManualAdjustment), nameof(HasAutoAllocations), nameof(SourceText), nameof(AdjustmentStateText), nameof(AllocationStateText), nameof(AllocationForeground), nameof(IsTargetValid), nameof(CanDistribute), nameof(IsAverageWeightPlausible) })
			OnPropertyChanged(property);
		// CanDistribute is computed, so the command's enabled state must be re-queried explicitly.
		DistributeCommand.NotifyCanExecuteChanged();
	}

	private static bool IsWholeNumber(decimal value) => decimal.Truncate(value) == value;

	partial void OnQuantityAdjustmentChanged(decimal oldValue, decimal newValue) => RefreshCalculations();
	partial void OnMassAdjustmentKgChanged(decimal oldValue, decimal newValue) => RefreshCalculations();
	partial void OnAdjustmentReasonChanged(string oldValue, string newValue) => RefreshCalculations();
}
