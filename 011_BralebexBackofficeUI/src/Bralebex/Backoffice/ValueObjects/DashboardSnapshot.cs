using Bralebex.Core.Entities;

namespace Bralebex.Backoffice.ValueObjects;

/// <summary>
/// One reading of the dashboard figures. The alerts are derived from the counts.
/// </summary>
public sealed class DashboardSnapshot
{
    public int ShipmentsTodayCount { get; init; }
    public int PendingOrderCount { get; init; }
    public int LowStockProductCount { get; init; }
    public int StockRuptureProductCount { get; init; }
    public int ExpiredLotCount { get; init; }
    public int CriticalValidityCount { get; init; }
    public int WarningValidityCount { get; init; }
    public int ReceiptsToValidateCount { get; init; }
    public int ReceiptDivergenceCount { get; init; }
    public int PendingCollectionHandlingUnitCount { get; init; }
    public int UrgentHandlingUnitCount { get; init; }
    public int ActiveProductionLotCount { get; init; }
    public int RequiredProductCount { get; init; }
    public int UnitsToProduce { get; init; }
    public IReadOnlyList<Document> LatestDocuments { get; init; } = [];
    public IReadOnlyList<Document> InProgressBatches { get; init; } = [];

    public IReadOnlyList<DashboardAlert> Alerts
    {
        get
        {
            var alerts = new List<DashboardAlert>();
            if (ExpiredLotCount > 0)
                alerts.Add(new DashboardAlert(DashboardAlertSeverity.Critical, $"{ExpiredLotCount} lote(s) com validade expirada"));
            if (StockRuptureProductCount > 0)
                alerts.Add(new DashboardAlert(DashboardAlertSeverity.Critical, $"{StockRuptureProductCount} produto(s) em rutura de stock"));
            if (CriticalValidityCount > 0)
                alerts.Add(new DashboardAlert(DashboardAlertSeverity.Warning, $"{CriticalValidityCount} lote(s) com validade crítica"));
            if (UrgentHandlingUnitCount > 0)
                alerts.Add(new DashboardAlert(DashboardAlertSeverity.Warning, $"{UrgentHandlingUnitCount} unidade(s) de recolha urgente(s)"));
            if (ReceiptDivergenceCount > 0)
                alerts.Add(new DashboardAlert(DashboardAlertSeverity.Warning, $"{ReceiptDivergenceCount} receção(ões) com divergências"));
            if (WarningValidityCount > 0)
                alerts.Add(new DashboardAlert(DashboardAlertSeverity.Information, $"{WarningValidityCount} lote(s) a aproximar-se da validade"));
            return alerts;
        }
    }
}

public enum DashboardAlertSeverity
{
    Information,
    Warning,
    Critical
}

public sealed record DashboardAlert(DashboardAlertSeverity Severity, string Message);
