/*
 * Turns one production batch's input components and output allocations into totals, completeness
 * checks and display text for binding. The caller fills the collections. Every derived property is
 * recomputed on each read and none raises its own change notification, so the owner must call
 * RefreshCalculations after any component or allocation changes. SetDocumentFinalized is the only
 * mutable state: it overrides the status shown without touching any calculation.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using CommunityToolkit.Mvvm.ComponentModel;

namespace Bralebex.Backoffice.UI.ViewModels
{
    public class ProductionBatchReconciliationVM : ObservableObject
    {
        /// <summary>
        /// Read only by the four Status properties, so SetDocumentFinalized notifies just those.
        /// </summary>
        private bool _isDocumentFinalized;

        public Guid Id { get; }
        public string BatchCode { get; }
        public string TradeLotCode { get; }
        public DateTime LayDate { get; }
        public DateTime StartedAt { get; }
        public ObservableCollection<ProductionComponentVM> Components { get; } = [];
        public ObservableCollection<BatchResultAllocationVM> ClassifierAllocations { get; } = [];
        public ObservableCollection<BatchResultAllocationVM> OutputAllocations { get; } = [];
        public ObservableCollection<BatchResultAllocationVM> ClassOutputAllocations { get; } = [];
        public IEnumerable<BatchResultAllocationVM> FinishedProductAllocations =>
            OutputAllocations.Where(x => x.Kind == ProductionResultKind.FinishedProduct);

        public decimal ClassOutputRegisteredQuantity =>
            ClassOutputAllocations.Sum(x => x.DisplayRegisteredQuantity);

        public decimal ClassOutputAdjustmentQuantity =>
            ClassOutputAllocations.Sum(x => x.QuantityAdjustment);

        public decimal ClassOutputReconciledQuantity =>
            ClassOutputAllocations.Sum(x => x.ReconciledQuantity);

        /// <summary>
        /// Shows a dash if any finished-product count is missing, rather than summing a partial
        /// total. An empty list yields "0".
        /// </summary>
        public string FinishedProductTotalEggsText
        {
            get
            {
                var allocations = FinishedProductAllocations.ToList();
                return allocations.Any(x => x.TotalEggs == null)
                    ? "—"
                    : $"{allocations.Sum(x => x.TotalEggs ?? 0):N0}";
            }
        }

        public string DisplayName => $"{BatchCode} · {TradeLotCode}";
        public string HeaderSecondaryText => $"{TradeLotCode} · {StartedAt:HH:mm}";
        public int ComponentCount => Components.Count;
        public decimal ReconciledInputQuantity => Components.Sum(x => x.ReconciledQuantity);
        /// <summary>
        /// Sums every output allocation, finished or not, and counts a missing TotalEggs as 0, so
        /// an unfilled row lowers the output instead of blocking the balance.
        /// </summary>
        public decimal ReconciledOutputQuantity => OutputAllocations.Sum(x => x.TotalEggs ?? 0);
        /// <summary>
        /// Example: components reconciled to 1200 and outputs totalling 1180 give 20. That makes
        /// IsCountBalanceValid false and the text reads "Diferença: 20 ovos".
        /// </summary>
        public decimal CountDifference => ReconciledInputQuantity - ReconciledOutputQuantity;
        /// <summary>
        /// An empty component list counts as incomplete, not as vacuously valid.
        /// </summary>
        public bool AreComponentsComplete => Components.Count > 0 && Components.All(x => x.IsLocallyValid);

        public bool AreOutputsComplete
        {
            get
            {
                var finishedProductAllocations = OutputAllocations
                    .Where(x => x.Kind == ProductionResultKind.FinishedProduct)
                    .ToList();

                var classificationResidueAllocations = OutputAllocations
                    .Where(x => x.Kind != ProductionResultKind.FinishedProduct)
                    .ToList();

                // With no finished-product rows this passes vacuously. Each present row needs a
                // known, non-negative, whole count: 12.5 fails because Truncate gives 12.
                var finishedProductCountIsComplete = finishedProductAllocations.All(x =>
                    x.TotalEggs is { } quantity && quantity >= 0 && decimal.Truncate(quantity) == quantity);

                // Unlike finished products, at least one non-finished allocation is required, and
                // each must pass its own local validation.
                var classificationResiduesAreComplete = classificationResidueAllocations.Count > 0 &&
                    classificationResidueAllocations.All(x => x.IsLocallyValid);

                return finishedProductCountIsComplete && classificationResiduesAreComplete;
            }
        }

        public bool IsCountBalanceValid => CountDifference == 0;
        public bool IsComplete => AreComponentsComplete && AreOutputsComplete && IsCountBalanceValid;
        /// <summary>
        /// Counts adjustments only in Components and OutputAllocations. Changes in
        /// ClassOutputAllocations or ClassifierAllocations are not included.
        /// </summary>
        public int AdjustmentCount =>
            Components.Count(x => x.AdjustmentQuantity != 0) +
            OutputAllocations.Count(x => x.QuantityAdjustment != 0);
        public bool HasAdjustments => AdjustmentCount > 0;
        public string AdjustmentIndicatorText => AdjustmentCount switch
        {
            0 => "Sem ajustes",
            1 => "1 ajuste",
            _ => $"{AdjustmentCount:N0} ajustes"
        };
        public string AdjustmentIndicatorBackground => HasAdjustments ? "#FFF4DF" : "#F2F4F7";
        public string AdjustmentIndicatorForeground => HasAdjustments ? "#A85D00" : "#667085";

        /// <summary>
        /// Finalization takes precedence over completeness, so a finalized but incomplete batch
        /// still reads "Finalizado".
        /// </summary>
        public string StatusText => _isDocumentFinalized ? "Finalizado" : !IsComplete ? "Incompleto" : "Válido";
        /// <summary>
        /// A finalized batch uses the same colours as a valid one. Only a non-finalized incomplete
        /// batch gets the first set.
        /// </summary>
        public string StatusBackground => !_isDocumentFinalized && !IsComplete ? "#FEEEEC" : "#EAF7EE";
        public string StatusForeground => !_isDocumentFinalized && !IsComplete ? "#B42318" : "#187A3A";
        public string StatusBorder => !_isDocumentFinalized && !IsComplete ? "#F0B5B0" : "#A7D7B5";
        public string CountDifferenceText => CountDifference == 0
            ? "Entrada e saída coincidem"
            : $"Diferença: {CountDifference:N0} ovos";
        public string CountDifferenceForeground => CountDifference == 0 ? "#187A3A" : "#B42318";

        public ProductionBatchReconciliationVM(
            Guid id,
            string batchCode,
            string tradeLotCode,
            DateTime layDate,
            DateTime startedAt)
        {
            Id = id;
            BatchCode = batchCode;
            TradeLotCode = tradeLotCode;
            LayDate = layDate;
            StartedAt = startedAt;
        }

        public void SetDocumentFinalized(bool isFinalized)
        {
            // Returns early when the flag is unchanged, so repeated calls raise no redundant
            // notifications.
            if (_isDocumentFinalized == isFinalized) return;
            _isDocumentFinalized = isFinalized;
            OnPropertyChanged(nameof(StatusText));
            OnPropertyChanged(nameof(StatusBackground));
            OnPropertyChanged(nameof(StatusForeground));
            OnPropertyChanged(nameof(StatusBorder));
        }

        /// <summary>
        /// None of these properties has a backing field, so bindings refresh only when this method
        /// names them. A new derived property that depends on the collections must be added here.
        /// Properties built only from constructor values, such as DisplayName, are left out because
        /// they cannot change.
        /// </summary>
        public void RefreshCalculations()
        {
            OnPropertyChanged(nameof(ComponentCount));
            OnPropertyChanged(nameof(ClassOutputRegisteredQuantity));
            OnPropertyChanged(nameof(ClassOutputAdjustmentQuantity));
            OnPropertyChanged(nameof(ClassOutputReconciledQuantity));
            OnPropertyChanged(nameof(FinishedProductTotalEggsText));
            OnPropertyChanged(nameof(ReconciledInputQuantity));
            OnPropertyChanged(nameof(ReconciledOutputQuantity));
            OnPropertyChanged(nameof(CountDifference));
            OnPropertyChanged(nameof(AreComponentsComplete));
            OnPropertyChanged(nameof(AreOutputsComplete));
            OnPropertyChanged(nameof(IsCountBalanceValid));
            OnPropertyChanged(nameof(IsComplete));
            OnPropertyChanged(nameof(AdjustmentCount));
            OnPropertyChanged(nameof(HasAdjustments));
            OnPropertyChanged(nameof(AdjustmentIndicatorText));
            OnPropertyChanged(nameof(AdjustmentIndicatorBackground));
            OnPropertyChanged(nameof(AdjustmentIndicatorForeground));
            OnPropertyChanged(nameof(StatusText));
            OnPropertyChanged(nameof(StatusBackground));
            OnPropertyChanged(nameof(StatusForeground));
            OnPropertyChanged(nameof(StatusBorder));
            OnPropertyChanged(nameof(CountDifferenceText));
            OnPropertyChanged(nameof(CountDifferenceForeground));
        }
    }
}
