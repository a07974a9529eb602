/*
 * Aggregates one egg producer site's production batches and grader results into totals, validity
 * checks and status texts for a reconciliation view. Every derived property is computed on read
 * from the two collections, so bindings see new values only when change notifications are raised.
 * RefreshCalculations does this work. It first refreshes each result and batch, then pushes
 * reconciliation state back to the results, raises the notifications and finally calls the owner's
 * callback. SetDocumentFinalized passes the lock flag to the batches and then refreshes.
 * CanFinalize combines five checks, which the status texts report in a fixed order of precedence.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using Bralebex.Core.Entities;

namespace Bralebex.Backoffice.UI.ViewModels
{
    /// <summary>Agrupa os lotes de produção de um estabelecimento de ovos.</summary>
    public class SupplyReconciliationVM : ObservableObject
    {
        /// <summary>
        /// Owner callback invoked at the end of every RefreshCalculations. It is stored without a
        /// null check, so a null callback throws there.
        /// </summary>
        private readonly Action _changed;
        /// <summary>
        /// Changed only through SetDocumentFinalized. It drives IsEditable and the finalized
        /// status, and it is re-applied to every batch on each refresh.
        /// </summary>
        private bool _isDocumentFinalized;

        public Guid Id { get; }
        public Guid EggProducerSiteId { get; }
        public Guid? ProductionRunSupplyId { get; }
        public string SupplierCode { get; }
        public string SupplierName { get; }
        public string EggProducerCode { get; }
        public string ProductionSystem { get; }
        public string EggHouse { get; }
        public int SupplyId { get; }
        public DateTime StartDateTime { get; }
        public DateTime EndDateTime { get; }

        public ObservableCollection<ProductionBatchReconciliationVM> ProductionBatches { get; } = new();
        public ObservableCollection<ProductionResultVM> Results { get; } = new();

        public bool IsEditable => !_isDocumentFinalized;
        public int ProductionBatchCount => ProductionBatches.Count;
        public int ResultCount => Results.Count;

        public IEnumerable<ProductionComponentVM> AllComponents =>
            ProductionBatches.SelectMany(x => x.Components);

        public decimal TotalComponentQuantity =>
            AllComponents.Sum(x => x.ReconciledQuantity);

        public decimal TotalRegisteredResultQuantity =>
            Results.Sum(x => x.RecordedDuringProductionQuantity);

        public decimal TotalResultQuantity =>
            Results.Sum(x => x.TargetQuantity);

        /// <summary>
        /// Grader target minus quantity recorded during production. For example, targets of 1,200
        /// against 1,150 recorded gives 50.
        /// </summary>
        public decimal TotalResultDifference =>
            TotalResultQuantity - TotalRegisteredResultQuantity;

        /// <summary>
        /// Positive differences get an explicit plus sign, as in "+50". The N0 format already
        /// prints the minus for negatives, and zero shows as "0".
        /// </summary>
        public string TotalResultDifferenceText =>
            TotalResultDifference > 0
                ? $"+{TotalResultDifference:N0}"
                : $"{TotalResultDifference:N0}";

        public string TotalResultDifferenceForeground =>
            TotalResultDifference == 0 ? "#667085" : "#A85D00";

        public decimal TotalAllocatedOutputQuantity =>
            ProductionBatches.Sum(x => x.ReconciledOutputQuantity);

        /// <summary>
        /// Same value as TotalAllocatedOutputQuantity, exposed under a second name.
        /// </summary>
        public decimal TotalComparedResultQuantity => TotalAllocatedOutputQuantity;

        /// <summary>
        /// Eggs entering through components minus eggs leaving through batch outputs.
        /// IsCountBalanceValid requires this to be exactly zero.
        /// </summary>
        public decimal CountBalanceDifference =>
            TotalComponentQuantity - TotalAllocatedOutputQuantity;

        /// <summary>
        /// Grader targets compared with what the batches allocated as output. A value of zero means
        /// the grader count reconciles.
        /// </summary>
        public decimal GraderCountDifference =>
            TotalResultQuantity - TotalAllocatedOutputQuantity;

        public bool IsGraderCountReconciled => GraderCountDifference == 0;

        /// <summary>
        /// Checks that outputs fit the grader categories in the cumulative order configured sizes,
        /// dirty, cracked, liquid. A shortfall in an earlier category may be absorbed by a later
        /// one, but not the reverse. Example with targets 1000/50/30/20 and actuals 1000/40/45/15:
        /// configured plus dirty is 1040 ≤ 1050, but adding cracked gives 1085 &gt; 1080, so the
        /// check fails. With cracked at 40 the sums are 1080 ≤ 1080 and 1100 == 1100, which passes.
        /// </summary>
        public bool IsCategoryFlowReconciled
        {
            get
            {
                // With no results, or any invalid target, the check fails before any allocation is
                // summed.
                if (!AreResultTargetsValid)
                {
                    return false;
                }

                var allClassifierOutputs = ProductionBatches
                    .SelectMany(x => x.ClassOutputAllocations);

                // A single class output allocation that fails its own validation fails the whole
                // category flow.
                if (allClassifierOutputs.Any(x => !x.IsLocallyValid))
                {
                    return false;
                }

                var configuredRows = Results
                    .Where(x => x.Kind == ProductionResultKind.ConfiguredSize)
                    .ToList();

                // Only configured size rows get a per-row cap. Dirty, cracked and liquid are
                // bounded only by the cumulative sums below.
                foreach (var result in configuredRows)
                {
                    if (GetActualOutputQuantity(result) > result.TargetQuantity)
                    {
                        return false;
                    }
                }

                var configuredTotal = configuredRows.Sum(x => x.TargetQuantity);
                var configuredActual = configuredRows.Sum(GetActualOutputQuantity);
                var dirtyTarget = GetClassifierQuantity(ProductionResultKind.Dirty);
                var dirtyActual = GetActualOutputQuantity(ProductionResultKind.Dirty);
                var crackedTarget = GetClassifierQuantity(ProductionResultKind.Cracked);
                var crackedActual = GetActualOutputQuantity(ProductionResultKind.Cracked);
                var liquidTarget = GetClassifierQuantity(ProductionResultKind.Liquid);
                var liquidActual = GetActualOutputQuantity(ProductionResultKind.Liquid);

                // The cumulative sums allow dirty targets to be filled by configured sizes'
                // leftovers, but never more than the combined target.
                if (configuredActual + dirtyActual > configuredTotal + dirtyTarget)
                {
                    return false;
                }

                if (configuredActual + dirtyActual + crackedActual >
                    configuredTotal + dirtyTarget + crackedTarget)
                {
                    return false;
                }

                // Totals across all four categories must match exactly, so any unallocated or
                // excess egg fails here.
                return configuredActual + dirtyActual + crackedActual + liquidActual ==
                       configuredTotal + dirtyTarget + crackedTarget + liquidTarget;
            }
        }

        public bool AreAllocationsReconciled =>
            IsGraderCountReconciled && IsCategoryFlowReconciled;

        /// <summary>
        /// An empty Results collection counts as invalid, so a site without grader results can
        /// never finalize.
        /// </summary>
        public bool AreResultTargetsValid =>
            Results.Count > 0 && Results.All(x => x.IsTargetValid);

        /// <summary>
        /// Requires at least one batch, each batch having at least one component, and every
        /// component passing its own validation.
        /// </summary>
        public bool AreComponentsLocallyValid =>
            ProductionBatches.Count > 0 &&
            ProductionBatches.All(x => x.Components.Count > 0) &&
            AllComponents.All(x => x.IsLocallyValid);

        /// <summary>
        /// Components sharing a StockSourceKey draw on the same stock item. Their adjustments are
        /// therefore summed and compared with the largest availability reported among them.
        /// Example: adjustments of 30 and 40 against an availability of 60 request 70 and fail.
        /// Components without an availability limit are ignored, and with none at all the result is
        /// true.
        /// </summary>
        public bool AreComponentAdjustmentsWithinAvailability
        {
            get
            {
                foreach (var sources in AllComponents
                    .Where(x => x.HasAvailabilityLimit)
                    .GroupBy(x => x.StockSourceKey))
                {
                    var requested = sources.Sum(x => x.AdjustmentQuantity);
                    var available = sources.Max(x => x.AvailableForAdjustment);

                    if (requested > available)
                    {
                        return false;
                    }
                }

                return true;
            }
        }

        public bool AreComponentsValid =>
            AreComponentsLocallyValid && AreComponentAdjustmentsWithinAvailability;

        public bool IsCountBalanceValid => CountBalanceDifference == 0;

        public bool AreProductionBatchesReconciled =>
            ProductionBatches.Count > 0 &&
            ProductionBatches.All(x => x.IsComplete);

        /// <summary>
        /// All five conditions must hold. Each of them fails when its collections are empty, so an
        /// empty site cannot finalize.
        /// </summary>
        public bool CanFinalize =>
            AreComponentsValid &&
            AreResultTargetsValid &&
            IsCountBalanceValid &&
            AreProductionBatchesReconciled &&
            AreAllocationsReconciled;

        public string CountBalanceForeground =>
            IsCountBalanceValid ? "#187A3A" : "#B42318";

        public string AllocationForeground =>
            AreAllocationsReconciled ? "#187A3A" : "#B42318";

        /// <summary>
        /// The first failing check in this order names the status. For example, a count imbalance
        /// hides any batch, grader or category problem behind it.
        /// </summary>
        public string StatusText =>
            _isDocumentFinalized
                ? "Finalizado"
                : (CanFinalize
                    ? "Conciliado"
                    : (!AreComponentsValid
                        ? "Componentes por validar"
                        : (!AreResultTargetsValid
                            ? "Resultados por validar"
                            : (!IsCountBalanceValid
                                ? "Por conciliar"
                                : (!AreProductionBatchesReconciled
                                    ? "Lotes por conciliar"
                                    : (!IsGraderCountReconciled
                                        ? "Classificadora por conciliar"
                                        : (!IsCategoryFlowReconciled
                                            ? "Categorias por conciliar"
                                            : "Por conciliar")))))));

        /// <summary>
        /// Follows the same precedence as StatusText, but splits component validity into local
        /// validation and stock availability. The batch message switches between singular and
        /// plural based on the number of incomplete batches.
        /// </summary>
        public string StatusDetailText =>
            _isDocumentFinalized
                ? "O documento está finalizado; este estabelecimento encontra-se bloqueado."
                : (!AreComponentsLocallyValid
                    ? "Existe um componente inválido, sem quantidade reconciliada ou com identificação incompleta."
                    : (!AreComponentAdjustmentsWithinAvailability
                        ? "Os ajustes agregados de pelo menos um item de stock excedem a disponibilidade."
                        : (!AreResultTargetsValid
                            ? "Existe um resultado com quantidade apurada inválida."
                            : (!IsCountBalanceValid
                                ? $"Os componentes e as saídas do estabelecimento diferem em {CountBalanceDifference:N0} ovos."
                                : (!AreProductionBatchesReconciled
                                    ? (ProductionBatches.Count(x => !x.IsComplete) == 1
                                        ? "Existe 1 lote de produção cuja entrada e saída de ovos não conciliam."
                                        : $"Existem {ProductionBatches.Count(x => !x.IsComplete):N0} lotes de produção cuja entrada e saída de ovos não conciliam.")
                                    : (!IsGraderCountReconciled
                                        ? $"A classificadora e as saídas dos lotes diferem em {GraderCountDifference:N0} ovos."
                                        : (!IsCategoryFlowReconciled
                                            ? "As quantidades totais coincidem, mas a distribuição por categoria não é conciliável."
                                            : "Componentes, classificadora e saídas conciliados.")))))));

        /// <summary>
        /// A finalized site and a site ready to finalize share the green palette, and everything
        /// else uses amber. StatusForeground and StatusBorder follow the same rule.
        /// </summary>
        public string StatusBackground =>
            _isDocumentFinalized || CanFinalize
                ? "#EAF7EE"
                : "#FFF4DF";

        public string StatusForeground =>
            _isDocumentFinalized || CanFinalize
                ? "#187A3A"
                : "#A85D00";

        public string StatusBorder =>
            _isDocumentFinalized || CanFinalize
                ? "#A7D7B5"
                : "#E8C58F";

        public string SupplierDetailText =>
            $"{SupplierCode} · {EggProducerCode} · {ProductionSystem}";

        /// <summary>
        /// Only the start carries a date. The end prints hour and minute alone.
        /// </summary>
        public string HeaderDetailText =>
            $"Estabelecimento {SupplierCode} · {StartDateTime:dd/MM/yyyy HH:mm}–" +
            $"{EndDateTime:HH:mm} · {ProductionBatchCount:N0} lotes de produção";

        public string CountSummaryText =>
            $"{TotalComponentQuantity:N0} entrada · " +
            $"{TotalAllocatedOutputQuantity:N0} saída · " +
            $"dif. {CountBalanceDifference:N0}";

        public string CategoryReconciliationText =>
            IsCategoryFlowReconciled ? "Conciliadas" : "Por conciliar";

        public string GraderCountForeground =>
            IsGraderCountReconciled ? "#187A3A" : "#B42318";

        public string CategoryReconciliationForeground =>
            IsCategoryFlowReconciled ? "#187A3A" : "#B42318";

        /// <summary>
        /// Sums grader target quantities for one result kind, with 0 when no result has that kind.
        /// </summary>
        private decimal GetClassifierQuantity(ProductionResultKind kind) =>
            Results
                .Where(x => x.Kind == kind)
                .Sum(x => x.TargetQuantity);

        /// <summary>
        /// Actual output for a kind is the sum, over every result of that kind, of the allocations
        /// matched to that result by code.
        /// </summary>
        private decimal GetActualOutputQuantity(ProductionResultKind kind) =>
            Results
                .Where(x => x.Kind == kind)
                .Sum(GetActualOutputQuantity);

        /// <summary>
        /// Collects class output allocations from every batch whose kind matches and whose result
        /// code equals the result's code, ignoring case. Two results sharing kind and code would
        /// each count the same allocations.
        /// </summary>
        private decimal GetActualOutputQuantity(ProductionResultVM result) =>
            ProductionBatches
                .SelectMany(x => x.ClassOutputAllocations)
                .Where(x =>
                    x.Kind == result.Kind &&
                    string.Equals(
                        x.ResultCode,
                        result.Code,
                        StringComparison.OrdinalIgnoreCase))
                .Sum(x => x.ReconciledQuantity);

        public SupplyReconciliationVM(
            Guid id,
            Guid eggProducerSiteId,
            Guid? productionRunSupplyId,
            string supplierCode,
            string supplierName,
            string eggProducerCode,
            string productionSystem,
            string eggHouse,
            int supplyId,
            DateTime startDateTime,
            DateTime endDateTime,
            Action changed)
        {
            Id = id;
            EggProducerSiteId = eggProducerSiteId;
            ProductionRunSupplyId = productionRunSupplyId;
            SupplierCode = supplierCode;
            SupplierName = supplierName;
            EggProducerCode = eggProducerCode;
            ProductionSystem = productionSystem;
            EggHouse = eggHouse;
            SupplyId = supplyId;
            StartDateTime = startDateTime;
            EndDateTime = endDateTime;
            _changed = changed;
        }

        /// <summary>
        /// Returns 0 for an unknown batch id instead of throwing. It sums registered quantities
        /// from ClassifierAllocations, not the reconciled class output allocations.
        /// </summary>
        public decimal GetRegisteredSizeQuantityForBatch(Guid batchId)
        {
            var batch = ProductionBatches.FirstOrDefault(x => x.Id == batchId);

            if (batch is null)
            {
                return 0m;
            }

            return batch.ClassifierAllocations
                .Where(x => x.Kind == ProductionResultKind.ConfiguredSize)
                .Sum(x => x.RegisteredQuantity);
        }

        /// <summary>
        /// Setting the current value again is a no-op, so no refresh or callback is triggered.
        /// </summary>
        public void SetDocumentFinalized(bool isFinalized)
        {
            if (_isDocumentFinalized == isFinalized)
            {
                return;
            }

            _isDocumentFinalized = isFinalized;

            foreach (var productionBatch in ProductionBatches)
            {
                productionBatch.SetDocumentFinalized(isFinalized);
            }

            OnPropertyChanged(nameof(IsEditable));
            // The refresh runs after the flag reaches the batches, so the status texts and the
            // owner callback see the new state.
            RefreshCalculations();
        }

        public void RefreshCalculations()
        {
            // Child view models are refreshed before the category check below is evaluated from
            // them.
            foreach (var result in Results)
            {
                result.RefreshDerivedValues();
            }

            foreach (var productionBatch in ProductionBatches)
            {
                // Re-applying the flag here also locks batches added after SetDocumentFinalized
                // was last called.
                productionBatch.SetDocumentFinalized(_isDocumentFinalized);
                productionBatch.RefreshCalculations();
            }

            // Evaluated once and handed to every result rather than recomputed per row.
            var categoriesReconciled = IsCategoryFlowReconciled;

            foreach (var result in Results)
            {
                result.SetReconciliationState(
                    GetActualOutputQuantity(result),
                    categoriesReconciled);
            }

            // Derived properties have no backing storage, so a binding updates only if its name is
            // raised here. A new derived property needs its own line in this list.
            OnPropertyChanged(nameof(ProductionBatchCount));
            OnPropertyChanged(nameof(ResultCount));
            OnPropertyChanged(nameof(AllComponents));
            OnPropertyChanged(nameof(TotalComponentQuantity));
            OnPropertyChanged(nameof(TotalRegisteredResultQuantity));
            OnPropertyChanged(nameof(TotalResultQuantity));
            OnPropertyChanged(nameof(TotalResultDifference));
            OnPropertyChanged(nameof(TotalResultDifferenceText));
            OnPropertyChanged(nameof(TotalResultDifferenceForeground));
            OnPropertyChanged(nameof(TotalAllocatedOutputQuantity));
            OnPropertyChanged(nameof(TotalComparedResultQuantity));
            OnPropertyChanged(nameof(CountBalanceDifference));
            OnPropertyChanged(nameof(GraderCountDifference));
            OnPropertyChanged(nameof(IsGraderCountReconciled));
            OnPropertyChanged(nameof(IsCategoryFlowReconciled));
            OnPropertyChanged(nameof(AreAllocationsReconciled));
            OnPropertyChanged(nameof(AreResultTargetsValid));
            OnPropertyChanged(nameof(AreComponentsLocallyValid));
            OnPropertyChanged(nameof(AreComponentAdjustmentsWithinAvailability));
            OnPropertyChanged(nameof(AreComponentsValid));
            OnPropertyChanged(nameof(IsCountBalanceValid));
            OnPropertyChanged(nameof(AreProductionBatchesReconciled));
            OnPropertyChanged(nameof(CanFinalize));
            OnPropertyChanged(nameof(CountBalanceForeground));
            OnPropertyChanged(nameof(AllocationForeground));
            OnPropertyChanged(nameof(GraderCountForeground));
            OnPropertyChanged(nameof(CategoryReconciliationText));
            OnPropertyChanged(nameof(CategoryReconciliationForeground));
            OnPropertyChanged(nameof(StatusText));
            OnPropertyChanged(nameof(StatusDetailText));
            OnPropertyChanged(nameof(StatusBackground));
            OnPropertyChanged(nameof(StatusForeground));
            OnPropertyChanged(nameof(StatusBorder));
            OnPropertyChanged(nameof(HeaderDetailText));
            OnPropertyChanged(nameof(CountSummaryText));

            // The owner is notified last, after every change notification has been raised.
            _changed();
        }

    }
}
