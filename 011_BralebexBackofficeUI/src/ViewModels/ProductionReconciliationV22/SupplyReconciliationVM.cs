/*
 * Holds the in-memory, editable reconciliation of one supply: production batches with their
 * components and output allocations, classifier results, and intermediate stock flows, all kept in
 * observable collections. Read-only properties fold these collections into count and mass
 * balances, validity flags, display strings and a list of issues, recomputing from the collections
 * on every read, so nothing goes stale and only change notification depends on refreshing. After
 * an edit, RefreshCalculations refreshes every child, raises PropertyChanged for each derived
 * property and then invokes the callback given to the constructor. SetDocumentFinalized pushes the
 * finalized state down to every batch and re-notifies the derived properties.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Bralebex.Backoffice.UI.ViewModels.ProductionReconciliationV22;

/// <summary>
/// Estado editável da conciliação de um fornecimento classificado.
/// Todos os dados aqui residem em memória; a figura não persiste alterações.
/// </summary>
public class SupplyReconciliationVM : ObservableObject
{
    /// <summary>
    /// Invoked at the end of each completed RefreshCalculations; it is never null-checked, so the
    /// constructor must receive a delegate or the refresh throws after its notifications have gone
    /// out.
    /// </summary>
    private readonly Action _changed;
    /// <summary>
    /// Set only through SetDocumentFinalized; it drives IsEditable and overrides the status text
    /// and status palette.
    /// </summary>
    private bool _isDocumentFinalized;
    /// <summary>
    /// Reentrancy guard for RefreshCalculations, so a child refresh that calls back into it does
    /// not loop.
    /// </summary>
    private bool _isRefreshing;

    public Guid Id { get; }
    public string SupplierCode { get; }
    public string SupplierName { get; }
    public string EggProducerCode { get; }
    public string ProductionSystem { get; }
    public string EggHouse { get; }
    public string LayPeriodText { get; }
    public string MarkingRegimeText { get; }
    public string QaStatusText { get; }
    public int SupplyId { get; }
    public DateTime StartDateTime { get; }
    public DateTime EndDateTime { get; }
    public bool IsEditable => !_isDocumentFinalized;

    public ObservableCollection<ProductionBatchReconciliationVM> ProductionBatches { get; } = new();
    public ObservableCollection<ProductionResultVM> Results { get; } = new();
    public ObservableCollection<IntermediateStockFlowVM> IntermediateFlows { get; } = new();

    /// <summary>
    /// Deferred query over all batches: each property below that uses it walks every batch's
    /// components again on every read.
    /// </summary>
    public IEnumerable<ProductionComponentVM> AllComponents => ProductionBatches.SelectMany(x => x.Components);
    public decimal TotalComponentQuantity => AllComponents.Sum(x => x.ReconciledQuantity);
    public decimal EstimatedComponentMassKg => AllComponents.Sum(x => x.EstimatedMassKg);
    public decimal TotalAcceptedResultQuantity => Results.Sum(x => x.AcceptedQuantity);
    public decimal TotalAcceptedResultMassKg => Results.Sum(x => x.AcceptedMassKg);
    /// <summary>
    /// Example: components reconciled at 1000 and accepted results at 995 give +5; any nonzero
    /// value adds the blocking CLASSIFICATION_BALANCE issue.
    /// </summary>
    public decimal ClassificationCountDifference => TotalComponentQuantity - TotalAcceptedResultQuantity;
    public int ResultsWithAllocationDifference => Results.Count(x => !x.IsAllocationReconciled);
    public bool AreAllocationsReconciled => ResultsWithAllocationDifference == 0;
    /// <summary>
    /// False when there are no components at all, even though All would be true on an empty set.
    /// </summary>
    public bool AreComponentsValid => AllComponents.Any()
                                      && AllComponents.All(x => x.IsLocallyValid)
                                      && AreComponentAdjustmentsWithinAvailability;
    public bool AreResultsValid => Results.Any() && Results.All(x => x.IsTargetValid);

    public decimal OpeningIntermediateStockQuantity => IntermediateFlows.Sum(x => x.OpeningStockQuantity);
    public decimal ClosingIntermediateStockQuantity => IntermediateFlows.Sum(x => x.ClosingStockQuantity);
    public decimal PackagingIncidentQuantity => IntermediateFlows.Sum(x => x.IncidentQuantity);
    /// <summary>
    /// Only results whose Kind is not ConfiguredSize count as chain output here; configured-size
    /// results enter the chain only through the packaging flows summed below.
    /// </summary>
    public decimal ClassificationExceptionalOutputQuantity => Results
        .Where(x => x.Kind != ProductionResultKind.ConfiguredSize)
        .Sum(x => x.AcceptedQuantity);
    public decimal FinalPackagedOutputQuantity => IntermediateFlows
        .Where(x => x.Stage == IntermediateStockStage.SecondaryPackaging)
        .Sum(x => x.ConsumedQuantity);
    /// <summary>
    /// Example: components 1000 plus opening stock 200 give input 1200; exceptional 30, incidents
    /// 10, secondary packaging consumed 960 and closing stock 200 give output 1200, so
    /// ChainBalanceDifference is 0.
    /// </summary>
    public decimal ChainInputQuantity => TotalComponentQuantity + OpeningIntermediateStockQuantity;
    public decimal ChainOutputQuantity => ClassificationExceptionalOutputQuantity
                                          + PackagingIncidentQuantity
                                          + FinalPackagedOutputQuantity
                                          + ClosingIntermediateStockQuantity;
    public decimal ChainBalanceDifference => ChainInputQuantity - ChainOutputQuantity;
    /// <summary>
    /// Primary and secondary differences each sum Difference over flows of one stage only, so
    /// opposite differences in two flows of the same stage cancel here.
    /// </summary>
    public decimal PrimaryPackagingDifference => IntermediateFlows
        .Where(x => x.Stage == IntermediateStockStage.PrimaryPackaging)
        .Sum(x => x.Difference);
    public decimal SecondaryPackagingDifference => IntermediateFlows
        .Where(x => x.Stage == IntermediateStockStage.SecondaryPackaging)
        .Sum(x => x.Difference);
    /// <summary>
    /// Requires at least one flow, and every flow locally valid with exactly zero difference.
    /// </summary>
    public bool AreIntermediateFlowsValid => IntermediateFlows.Any()
                                             && IntermediateFlows.All(x => x.IsLocallyValid && x.Difference == 0);

    public decimal OpeningIntermediateMassKg => IntermediateFlows.Sum(x => x.OpeningMassKg);
    public decimal ClosingIntermediateMassKg => IntermediateFlows.Sum(x => x.ClosingMassKg);
    public decimal PackagingIncidentMassKg => IntermediateFlows.Sum(x => x.IncidentMassKg);
    public decimal FinalPackagedOutputMassKg => IntermediateFlows
        .Where(x => x.Stage == IntermediateStockStage.SecondaryPackaging)
        .Sum(x => x.ConsumedMassKg);
    public decimal ExceptionalOutputMassKg => Results
        .Where(x => x.Kind != ProductionResultKind.ConfiguredSize)
        .Sum(x => x.AcceptedMassKg);
    /// <summary>
    /// Mirrors the count chain term for term, but the component side uses estimated mass rather
    /// than a measured one.
    /// </summary>
    public decimal ChainInputMassKg => EstimatedComponentMassKg + OpeningIntermediateMassKg;
    public decimal ChainOutputMassKg => ExceptionalOutputMassKg
                                        + PackagingIncidentMassKg
                                        + FinalPackagedOutputMassKg
                                        + ClosingIntermediateMassKg;
    public decimal MassBalanceDifferenceKg => ChainInputMassKg - ChainOutputMassKg;
    /// <summary>
    /// Inputs of zero or less report 0% instead of dividing; example: input 600 kg with a
    /// difference of -3 kg gives 3 / 600 × 100 = 0.5%.
    /// </summary>
    public decimal MassBalanceVariancePercent => ChainInputMassKg <= 0
        ? 0
        : Math.Abs(MassBalanceDifferenceKg) / ChainInputMassKg * 100m;

    /// <summary>
    /// Parte do resultado nominal com massa medida na maquete. O resto continua
    /// a ser inferido a partir de contagens e pesos médios; a UI mostra este
    /// contexto para não sugerir um balanço totalmente medido.
    /// </summary>
    public decimal MeasuredMassCoveragePercent => 72m;

    /// <summary>
    /// True when no issue built by BuildIssues is blocking, so warnings and informational issues
    /// never prevent finalizing; it rebuilds the full issue list on each read.
    /// </summary>
    public bool CanFinalize => BuildIssues().All(x => !x.IsBlocking);
    /// <summary>The issues as the window lists them, rebuilt on every read like CanFinalize.</summary>
    public IReadOnlyList<ReconciliationIssueVM> Issues => BuildIssues();
    /// <summary>
    /// The finalized state wins over the reconciliation result, so a finalized document keeps its
    /// text even if the data would no longer reconcile.
    /// </summary>
    public string StatusText => _isDocumentFinalized
        ? "Finalizado"
        : (CanFinalize ? "Conciliado" : "Atenção");
    /// <summary>
    /// The three status brushes share one condition: finalized or finalizable picks the first
    /// value, anything else the second.
    /// </summary>
    public string StatusBackground => _isDocumentFinalized || CanFinalize ? "#EAF7EE" : "#FFF4DF";
    public string StatusForeground => _isDocumentFinalized || CanFinalize ? "#187A3A" : "#A85D00";
    public string StatusBorder => _isDocumentFinalized || CanFinalize ? "#A7D7B5" : "#E8C58F";
    /// <summary>
    /// These foregrounds require an exact zero difference or full reconciliation to choose the
    /// first value.
    /// </summary>
    public string ChainBalanceForeground => ChainBalanceDifference == 0 ? "#187A3A" : "#B42318";
    public string ClassificationBalanceForeground => ClassificationCountDifference == 0 ? "#187A3A" : "#B42318";
    public string PrimaryPackagingForeground => PrimaryPackagingDifference == 0 ? "#187A3A" : "#B42318";
    public string SecondaryPackagingForeground => SecondaryPackagingDifference == 0 ? "#187A3A" : "#B42318";
    public string AllocationForeground => AreAllocationsReconciled ? "#187A3A" : "#B42318";
    /// <summary>
    /// Unlike the count foregrounds, mass uses an absolute tolerance of 0.5 kg: a difference of 0.4
    /// kg picks the first value, 0.6 kg the second.
    /// </summary>
    public string MassBalanceForeground => Math.Abs(MassBalanceDifferenceKg) <= 0.5m ? "#187A3A" : "#A85D00";

    public string SupplierDetailText => $"{SupplierCode} · {EggProducerCode} · {ProductionSystem}";
    public string HeaderDetailText => $"Fornecimento {SupplyId} · {StartDateTime:dd/MM HH:mm}–{EndDateTime:HH:mm} · {ProductionBatches.Count:N0} lotes";
    /// <summary>
    /// The format "+0;-0;0" adds an explicit sign, so a difference shows as +5, -5 or 0.
    /// </summary>
    public string CountSummaryText => $"{ChainInputQuantity:N0} entradas · {ChainOutputQuantity:N0} saídas · dif. {ChainBalanceDifference:+0;-0;0}";
    public string StatusDetailText
    {
        get
        {
            // Shows the first blocking issue in BuildIssues order, so the order of the checks
            // there decides which message appears, starting with the empty-supply check.
            var blocker = BuildIssues().FirstOrDefault(x => x.IsBlocking);
            return blocker == null
                ? "Cadeia física conciliada. Avisos restantes são consultivos/auditáveis."
                : blocker.Area + ": " + blocker.Detail;
        }
    }

    /// <summary>
    /// Considers only components with an availability limit, grouped by stock item; negative
    /// adjustments are clamped to zero before summing and the sum is compared with the largest
    /// availability in the group. Example: adjustments +30 and -10 on one item with availability 25
    /// sum to 30, which exceeds 25, so the result is false. With no limited components it is true.
    /// </summary>
    public bool AreComponentAdjustmentsWithinAvailability => AllComponents
        .Where(x => x.HasAvailabilityLimit)
        .GroupBy(x => x.StockItemId)
        .All(group => group.Sum(x => Math.Max(0, x.AdjustmentQuantity))
                      <= group.Max(x => x.AvailableForAdjustment));

    /// <summary>
    /// Copies the identity fields only; the three collections start empty and are filled by whoever
    /// creates the instance.
    /// </summary>
    public SupplyReconciliationVM(
        Guid id,
        string supplierCode,
        string supplierName,
        string eggProducerCode,
        string productionSystem,
        string eggHouse,
        string layPeriodText,
        string markingRegimeText,
        string qaStatusText,
        int supplyId,
        DateTime startDateTime,
        DateTime endDateTime,
        Action changed)
    {
        Id = id;
        SupplierCode = supplierCode;
        SupplierName = supplierName;
        EggProducerCode = eggProducerCode;
        ProductionSystem = productionSystem;
        EggHouse = eggHouse;
        LayPeriodText = layPeriodText;
        MarkingRegimeText = markingRegimeText;
        QaStatusText = qaStatusText;
        SupplyId = supplyId;
        StartDateTime = startDateTime;
        EndDateTime = endDateTime;
        _changed = changed;
    }

    /// <summary>
    /// Returns 0 for an unknown batch id; otherwise sums ComparisonQuantity over that batch's
    /// configured-size allocations only.
    /// </summary>
    public decimal GetConfiguredOutputForBatch(Guid batchId)
    {
        var batch = ProductionBatches.FirstOrDefault(x => x.Id == batchId);
        if (batch == null) return 0;
        return batch.OutputAllocations
            .Where(x => x.Kind == ProductionResultKind.ConfiguredSize)
            .Sum(x => x.ComparisonQuantity);
    }

    /// <summary>
    /// The flag is set before notifying so IsEditable and the status properties read the new value;
    /// results and flows are not told, and the change callback is not invoked.
    /// </summary>
    public void SetDocumentFinalized(bool isFinalized)
    {
        _isDocumentFinalized = isFinalized;
        foreach (var batch in ProductionBatches) batch.SetDocumentFinalized(isFinalized);
        OnPropertyChanged(nameof(IsEditable));
        RefreshCalculatedProperties();
    }

    /// <summary>
    /// Refreshes results, then batches, then flows, then notifies; a reentrant call returns at once
    /// without invoking the callback.
    /// </summary>
    public void RefreshCalculations()
    {
        if (_isRefreshing) return;
        _isRefreshing = true;
        try
        {
            foreach (var result in Results) result.RefreshDerivedValues();
            foreach (var batch in ProductionBatches) batch.RefreshCalculations();
            foreach (var intermediate in IntermediateFlows) intermediate.RefreshDerivedValues();
            RefreshCalculatedProperties();
        }
        finally
        {
            // Reset in finally so an exception from a child refresh does not leave later refreshes
            // permanently skipped; in that case the callback below is not reached.
            _isRefreshing = false;
        }
        _changed();
    }

    /// <summary>
    /// Raises PropertyChanged for each derived property by name; a new computed property that is
    /// left out of this list will not update its bindings.
    /// </summary>
    private void RefreshCalculatedProperties()
    {
        foreach (var name in new[]
        {
            nameof(AllComponents), nameof(TotalComponentQuantity), nameof(EstimatedComponentMassKg),
            nameof(TotalAcceptedResultQuantity), nameof(TotalAcceptedResultMassKg),
            nameof(ClassificationCountDifference), nameof(ResultsWithAllocationDifference),
            nameof(AreAllocationsReconciled), nameof(AreComponentsValid), nameof(AreResultsValid),
            nameof(OpeningIntermediateStockQuantity), nameof(ClosingIntermediateStockQuantity),
            nameof(PackagingIncidentQuantity), nameof(ClassificationExceptionalOutputQuantity),
            nameof(FinalPackagedOutputQuantity), nameof(ChainInputQuantity), nameof(ChainOutputQuantity),
            nameof(ChainBalanceDifference), nameof(PrimaryPackagingDifference),
            nameof(SecondaryPackagingDifference), nameof(AreIntermediateFlowsValid),
            nameof(OpeningIntermediateMassKg), nameof(ClosingIntermediateMassKg),
            nameof(PackagingIncidentMassKg), nameof(FinalPackagedOutputMassKg), nameof(ExceptionalOutputMassKg),
            nameof(ChainInputMassKg), nameof(ChainOutputMassKg), nameof(MassBalanceDifferenceKg),
            nameof(MassBalanceVariancePercent), nameof(CanFinalize), nameof(StatusText), nameof(StatusBackground),
            nameof(StatusForeground), nameof(StatusBorder), nameof(ChainBalanceForeground),
            nameof(ClassificationBalanceForeground), nameof(PrimaryPackagingForeground),
            nameof(SecondaryPackagingForeground), nameof(AllocationForeground), nameof(MassBalanceForeground),
            nameof(CountSummaryText), nameof(StatusDetailText), nameof(Issues)
        }) OnPropertyChanged(name);
    }

    /// <summary>
    /// Builds a new list on every call, running the checks in a fixed order; codes embed component
    /// ids, result codes or flow product and stage, so issues from different sources stay distinct.
    /// </summary>
    public IReadOnlyList<ReconciliationIssueVM> BuildIssues()
    {
        var issues = new List<ReconciliationIssueVM>();
        // A single issue covers any of the three collections being empty, and the remaining checks
        // still run afterwards.
        if (!AllComponents.Any() || !Results.Any() || !IntermediateFlows.Any())
            issues.Add(new ReconciliationIssueVM
            {
                SupplyId = Id,
                WorkspaceTabIndex = 2,
                Severity = ReconciliationIssueSeverity.Blocking,
                Code = "SUPPLY_EMPTY",
                Area = "Fornecimento",
                Title = "Dados de conciliação em falta",
                Detail = "É necessário pelo menos um componente, um resultado e um fluxo intermédio."
            });

        // One blocking issue per locally invalid component, tagged with the batch it belongs to.
        foreach (var batch in ProductionBatches)
        foreach (var component in batch.Components.Where(x => !x.IsLocallyValid))
            issues.Add(new ReconciliationIssueVM
            {
                SupplyId = Id,
                BatchId = batch.Id,
                WorkspaceTabIndex = 2,
                Severity = ReconciliationIssueSeverity.Blocking,
                Code = $"COMPONENT:{component.Id}",
                Area = "Componentes",
                Title = "Componente incompleto ou ajuste sem justificação",
                Detail = $"{component.StockItemReference}: confirme HU/lote, quantidade, peso médio e motivo do ajuste."
            });

        // One aggregate issue, however many stock items exceed their availability.
        if (!AreComponentAdjustmentsWithinAvailability)
            issues.Add(new ReconciliationIssueVM
            {
                SupplyId = Id,
                WorkspaceTabIndex = 2,
                Severity = ReconciliationIssueSeverity.Blocking,
                Code = "COMPONENT_AVAILABILITY",
                Area = "Componentes",
                Title = "Ajuste excede disponibilidade WMS",
                Detail = "A soma dos ajustes positivos para um HU excede a disponibilidade conhecida."
            });

        if (ClassificationCountDifference != 0)
            issues.Add(new ReconciliationIssueVM
            {
                SupplyId = Id,
                WorkspaceTabIndex = 0,
                Severity = ReconciliationIssueSeverity.Blocking,
                Code = "CLASSIFICATION_BALANCE",
                Area = "Classificação",
                Title = "Entradas e resultados da classificadora não fecham",
                Detail = $"Diferença física: {ClassificationCountDifference:+0;-0;0} ovos."
            });

        // A result can yield up to four issues: invalid target and allocation difference block,
        // while auto allocation and implausible average weight only warn.
        foreach (var result in Results)
        {
            if (!result.IsTargetValid)
                issues.Add(new ReconciliationIssueVM
                {
                    SupplyId = Id,
                    ResultCode = result.Code,
                    WorkspaceTabIndex = 0,
                    Severity = ReconciliationIssueSeverity.Blocking,
                    Code = "RESULT_INVALID:" + result.Code,
                    Area = "Totais da classificadora",
                    Title = "Resultado " + result.Name + " inválido",
                    Detail = "Quantidade tem de ser inteira e não negativa; ajustes manuais exigem motivo."
                });
            if (!result.IsAllocationReconciled)
                issues.Add(new ReconciliationIssueVM
                {
                    SupplyId = Id,
                    ResultCode = result.Code,
                    WorkspaceTabIndex = 0,
                    Severity = ReconciliationIssueSeverity.Blocking,
                    Code = "ALLOCATION:" + result.Code,
                    Area = "Afetação a lotes",
                    Title = result.Name + ": afetação aos lotes difere do total aceite",
                    Detail = $"Diferença de afetação: {result.AllocationDifference:+0;-0;0} ovos. Use Distribuir auto ou corrija por lote."
                });
            if (result.HasAutoAllocations)
                issues.Add(new ReconciliationIssueVM
                {
                    SupplyId = Id,
                    ResultCode = result.Code,
                    WorkspaceTabIndex = 2,
                    Severity = ReconciliationIssueSeverity.Warning,
                    Code = "AUTO_ALLOCATION:" + result.Code,
                    Area = "Afetação a lotes",
                    Title = result.Name + ": contém afetação automática",
                    Detail = "A atribuição é uma inferência proporcional ao output classificado e fica marcada como AUTO."
                });
            if (!result.IsAverageWeightPlausible)
                issues.Add(new ReconciliationIssueVM
                {
                    SupplyId = Id,
                    ResultCode = result.Code,
                    WorkspaceTabIndex = 0,
                    Severity = ReconciliationIssueSeverity.Warning,
                    Code = "WEIGHT_PLAUSIBILITY:" + result.Code,
                    Area = "Classificação",
                    Title = result.Name + ": peso médio fora da banda esperada",
                    Detail = $"Peso médio aceite: {result.AverageWeightGrams:N2} g. É um alerta de coerência, não um bloqueio automático."
                });
        }

        // A flow yields one issue whether it is invalid, unbalanced or both; when the difference
        // is nonzero, the difference message takes precedence in Detail.
        foreach (var flow in IntermediateFlows.Where(x => !x.IsLocallyValid || x.Difference != 0))
            issues.Add(new ReconciliationIssueVM
            {
                SupplyId = Id,
                WorkspaceTabIndex = 1,
                Severity = ReconciliationIssueSeverity.Blocking,
                Code = $"FLOW:{flow.ProductCode}:{flow.Stage}",
                Area = "Stock intermédio / embalamento",
                Title = flow.ProductName + " — " + flow.StageText,
                Detail = flow.Difference != 0
                    ? $"A etapa tem diferença {flow.Difference:+0;-0;0} ovos. Registe a ocorrência real e respetivo motivo."
                    : "A ocorrência tem quantidade mas falta uma razão auditável."
            });

        // Checked after the per-flow issues, so a chain imbalance reports its own blocking issue
        // even when every individual flow balances.
        if (ChainBalanceDifference != 0)
            issues.Add(new ReconciliationIssueVM
            {
                SupplyId = Id,
                WorkspaceTabIndex = 1,
                Severity = ReconciliationIssueSeverity.Blocking,
                Code = "CHAIN_BALANCE",
                Area = "Balanço global",
                Title = "Cadeia física não fecha",
                Detail = $"Entradas menos saídas = {ChainBalanceDifference:+0;-0;0} ovos."
            });

        // Always appended with Info severity, so the list is never empty, and it does not affect
        // CanFinalize.
        issues.Add(new ReconciliationIssueVM
        {
            SupplyId = Id,
            WorkspaceTabIndex = 3,
            Severity = ReconciliationIssueSeverity.Info,
            Code = "MASS_PROVENANCE",
            Area = "Balanço de massa",
            Title = "Massa é parcialmente estimada",
            Detail = $"Cobertura demonstrativa de massa medida: {MeasuredMassCoveragePercent:N0}%. Restante é inferido por pesos médios."
        });

        return issues;
    }
}
