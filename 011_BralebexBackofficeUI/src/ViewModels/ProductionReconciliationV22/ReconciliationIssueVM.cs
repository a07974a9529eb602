/*
 * Holds one reconciliation issue for display and derives its blocking status, label text and
 * colors from its severity; each switch handles Blocking and Warning and sends any other severity
 * to the informational case.
 */
using System;

namespace Bralebex.Backoffice.UI.ViewModels.ProductionReconciliationV22;

public sealed class ReconciliationIssueVM
{
    public required string Code { get; init; }
    public required string Title { get; init; }
    public required string Detail { get; init; }
    public required string Area { get; init; }
    public ReconciliationIssueSeverity Severity { get; init; }
    public Guid SupplyId { get; init; }
    public Guid? BatchId { get; init; }
    public string? ResultCode { get; init; }
    public int WorkspaceTabIndex { get; init; }

    /// <summary>
    /// True only for Blocking; Warning and every other value give false.
    /// </summary>
    public bool IsBlocking => Severity == ReconciliationIssueSeverity.Blocking;
    public string SeverityText => Severity switch
    {
        ReconciliationIssueSeverity.Blocking => "Bloqueante",
        ReconciliationIssueSeverity.Warning => "Aviso",
        _ => "Info"
    };
    /// <summary>
    /// Background and foreground colors are returned as hex strings, one pair per severity level.
    /// </summary>
    public string SeverityBackground => Severity switch
    {
        ReconciliationIssueSeverity.Blocking => "#FEEEEC",
        ReconciliationIssueSeverity.Warning => "#FFF4DF",
        _ => "#EFF4FF"
    };
    public string SeverityForeground => Severity switch
    {
        ReconciliationIssueSeverity.Blocking => "#B42318",
        ReconciliationIssueSeverity.Warning => "#A85D00",
        _ => "#175CD3"
    };
}
