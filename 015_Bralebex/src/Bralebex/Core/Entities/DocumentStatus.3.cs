/*
 * Defines the fixed set of document status codes and a matching fixed Guid for each status. It
 * also derives a display color from the row's Code. The Code constants and the Id constants are
 * paired only by name; nothing in the class checks that a row's Id agrees with its Code. Color is
 * computed from Code alone, so the stored Id has no effect on it.
 */
using Bralebex.Core.Common;

namespace Bralebex.Core.Entities;

public class DocumentStatus : BaseDbEntity
{
    // Draft = Rascunho
    // Open = Confirmada
    // InProgress = Em Execução
    // QualityControl = Em controlo de qualidade
    // Finished = Acabado
    // Closed = Fechado
    // Canceled = Cancelada
    // InTransit = Em trânsito/Expedido
    
    public const string CanceledCode = "canceled";
    public const string ClosedCode = "closed";
    public const string ConfirmedCode = "confirmed";
    public const string DraftCode = "draft";
    public const string FinishedCode = "finished";
    public const string InProgressCode = "in_progress";
    public const string InTransitCode = "in_transit";
    public const string OpenCode = "open";
    public const string QualityControlCode = "quality_control";
    public const string ReadyCode = "ready";

    /// <summary>
    /// Fixed ids, one per code constant above. Code that compares statuses by id relies on these
    /// values matching the seeded rows.
    /// </summary>
    public static readonly Guid CanceledId = new ("5D435218-B277-40F2-9D4D-97FE58008188");
    public static readonly Guid ClosedId = new ("4CA1E301-DA50-44D9-B332-CCB8CD654E92");
    public static readonly Guid ConfirmedId = new ("BA9ABDB2-F8FB-48B9-85D6-8DF26A3C8D24");
    public static readonly Guid DraftId = new ("8C23579A-FB30-40E4-96C7-151E05CB22A6");
    public static readonly Guid FinishedId = new ("05D014B8-CA90-4B98-8A24-EB972EEF0BBC");
    public static readonly Guid InProgressId = new ("479C4560-9487-4C6C-9ED2-CCD2D29018DC");
    public static readonly Guid InTransitId = new ("178A7BDE-1FF8-40CA-AA2E-685412159003");
    public static readonly Guid OpenId = new ("88024AF3-02EF-4FED-A2BB-ACED6D21D6A6");
    public static readonly Guid QualityControlId = new ("00E19279-ED4F-48AA-A1FB-0788F65A3EAD");
    public static readonly Guid ReadyId = new ("4FB6C1F9-9181-40E3-A64D-DE9DC30DFDA2");

    /// <summary>
    /// Exact, case-sensitive match of Code against the constants. For example, "in_progress" gives
    /// "#FFC107", while "In_Progress", an empty string or any unlisted code falls to "#000000".
    /// </summary>
    public string Color => Code switch
    {
        CanceledCode => "#FF6B6B",
        ClosedCode => "#6C757D",
        DraftCode => "#A0AEC0",
        FinishedCode => "#4CAF50",
        InProgressCode => "#FFC107",
        InTransitCode => "#17A2B8",
        QualityControlCode => "#9C27B0",
        OpenCode => "#28A745",
        ReadyCode => "#007BFF",
        ConfirmedCode => "#1976D2",
        _ => "#000000",
    };
    
    /// <summary>
    /// Defaults to empty, so a new instance reports the fallback color until Code is set.
    /// </summary>
    public string Code { get; set; } = string.Empty;
    public string Description { get; set; } = string.Empty;
}
