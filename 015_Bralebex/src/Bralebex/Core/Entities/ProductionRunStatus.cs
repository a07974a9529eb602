namespace Bralebex.Core.Entities;

/// <summary>
/// Status of a production run. Each code constant pairs with the fixed Id of the same row.
/// </summary>
public class ProductionRunStatus : BaseDbEntity
{
    public const string InProgressCode = "inProgress";
    public const string FinishedCode = "finished";
    public const string ConfirmedCode = "confirmed";

    public static readonly Guid InProgressId = Guid.Parse("039B85E3-486C-42A2-ABF6-9A2ADECC8200");
    public static readonly Guid FinishedId = Guid.Parse("9114362C-00B5-4082-ACF4-A02BB582F968");
    public static readonly Guid ConfirmedId = Guid.Parse("52670F57-9DDA-40F6-8696-59FF829AD3B5");

    /// <summary>
    /// Codes of runs that are not finished yet.
    /// </summary>
    public static readonly IReadOnlyList<string> UnfinishedCodes = [InProgressCode];

    public string Code { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public bool IsActive { get; set; } = true;
    public string Color { get; set; } = string.Empty;
}
