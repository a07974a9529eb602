/*
 * Holds one production batch's reconciliation for display, comparing the summed quantities of its
 * input components against its output allocations and turning the result into a status label,
 * colours and a signed difference text. Every derived figure is recomputed on each read from the
 * two collections and the finalized flag. Changing either collection or any child item does not
 * notify the view by itself, so callers must call RefreshCalculations (or SetDocumentFinalized)
 * afterwards.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;

namespace Bralebex.Backoffice.UI.ViewModels.ProductionReconciliationV22;

public class ProductionBatchReconciliationVM : ObservableObject
{
    private bool _isDocumentFinalized;

    public Guid Id { get; }
    public string BatchCode { get; }
    public string TradeLotCode { get; }
    public DateTime LayDate { get; }
    public DateTime StartedAt { get; }

    public ObservableCollection<ProductionComponentVM> Components { get; } = [];
    public ObservableCollection<BatchResultAllocationVM> OutputAllocations { get; } = [];

    public ProductionBatchReconciliationVM(Guid id, string batchCode, string tradeLotCode, DateTime layDate, DateTime startedAt)
    {
        Id = id;
        BatchCode = batchCode;
        TradeLotCode = tradeLotCode;
        LayDate = layDate;
        StartedAt = startedAt;
    }

    /// <summary>
    /// Empty collections sum to zero.
    /// </summary>
    public decimal ReconciledInputQuantity => Components.Sum(x => x.ReconciledQuantity);
    public decimal ReconciledOutputQuantity => OutputAllocations.Sum(x => x.ComparisonQuantity);
    public decimal CountDifference => ReconciledInputQuantity - ReconciledOutputQuantity;

    /// <summary>
    /// The Any checks make an empty list count as incomplete, since All alone returns true on an
    /// empty sequence.
    /// </summary>
    public bool AreDataComplete =>
        Components.Any() &&
        Components.All(x => x.IsLocallyValid) &&
        OutputAllocations.Any() &&
        OutputAllocations.All(x => x.IsLocallyValid);

    public string StatusText =>
        _isDocumentFinalized ? "Finalizado" :
        AreDataComplete ? "Dados completos" :
        "Incompleto";

    /// <summary>
    /// A finalized document shows the green palette even when its data are incomplete.
    /// </summary>
    public string StatusBackground =>
        !_isDocumentFinalized && !AreDataComplete ? "#FEEEEC" : "#EAF7EE";

    public string StatusForeground =>
        !_isDocumentFinalized && !AreDataComplete ? "#B42318" : "#187A3A";

    public string StatusBorder =>
        !_isDocumentFinalized && !AreDataComplete ? "#F0B5B0" : "#A7D7B5";

    /// <summary>
    /// The format adds an explicit sign; for example 12 in minus 9 out gives "Dif. atribuída +3",
    /// and zero prints without a sign.
    /// </summary>
    public string DifferenceText => $"Dif. atribuída {CountDifference:+0;-0;0}";

    public string DifferenceForeground =>
        CountDifference == 0 ? "#187A3A" : "#A85D00";

    public string HeaderSecondaryText => $"{TradeLotCode} · início {StartedAt:HH:mm}";

    public void SetDocumentFinalized(bool value)
    {
        _isDocumentFinalized = value;
        RefreshCalculations();
    }

    /// <summary>
    /// Only raises change notifications so bindings re-read the computed properties; nothing is
    /// cached here.
    /// </summary>
    public void RefreshCalculations()
    {
        foreach (var property in new[]
                 {
                     nameof(ReconciledInputQuantity),
                     nameof(ReconciledOutputQuantity),
                     nameof(CountDifference),
                     nameof(AreDataComplete),
                     nameof(StatusText),
                     nameof(StatusBackground),
                     nameof(StatusForeground),
                     nameof(StatusBorder),
                     nameof(DifferenceText),
                     nameof(DifferenceForeground)
                 })
        {
            OnPropertyChanged(property);
        }
    }
}
