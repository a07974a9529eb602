/*
 * Keeps a fixed set of operation types as static read-only entries. Each entry pairs an
 * OperationTypeCode with a Portuguese display name and a flag for pack spec use. _all collects
 * every entry, and List() hands it out. FromCode scans _all for the first entry with a matching
 * code and throws when none matches.
 */
using Bralebex.Core.Enums;

namespace Bralebex.Core.ValueObjects;

/// <summary>
/// Closed catalogue of document operation types, one per <see cref="OperationTypeCode"/>.
/// </summary>
public sealed record OperationType
{
    /// <summary>
    /// The third argument sets CanBeUsedInPackSpec: true for incoming, outgoing, internal, external
    /// and production, and false for the other six.
    /// </summary>
    public static readonly OperationType Incoming = new(OperationTypeCode.Incoming, "Entrada", true);
    public static readonly OperationType Outgoing = new(OperationTypeCode.Outgoing, "Saída", true);
    public static readonly OperationType Internal = new(OperationTypeCode.Internal, "Interna", true);
    public static readonly OperationType External = new(OperationTypeCode.External, "Externa", true);
    public static readonly OperationType Hatchery = new(OperationTypeCode.Hatchery, "Incubação", false);
    public static readonly OperationType Adjustment = new(OperationTypeCode.Adjustment, "Regularização", false);
    public static readonly OperationType PackagingConversion = new(OperationTypeCode.PackagingConversion, "Conversão de embalagem", false);
    public static readonly OperationType Production = new(OperationTypeCode.Production, "Produção", true);
    public static readonly OperationType ProductionIn = new(OperationTypeCode.ProductionIn, "Entrada de produção", false);
    public static readonly OperationType ProductionOut = new(OperationTypeCode.ProductionOut, "Saída de produção", false);
    public static readonly OperationType ProductionReconciliation = new(OperationTypeCode.ProductionReconciliation, "Reconciliação de produção", false);

    /// <summary>
    /// This list must come after the entries because static initializers run in textual order;
    /// moved above them, it would hold nulls and List() and FromCode would break. A new entry must
    /// be added here as well, or FromCode throws for its code.
    /// </summary>
    private static readonly List<OperationType> _all =
    [
        Incoming, Outgoing, Internal, External, Hatchery, Adjustment, PackagingConversion,
        Production, ProductionIn, ProductionOut, ProductionReconciliation,
    ];

    /// <summary>
    /// Construction stays inside the class, so the static fields above are where every catalogue
    /// entry is defined.
    /// </summary>
    private OperationType(OperationTypeCode code, string name, bool canBeUsedInPackSpec)
    {
        Code = code;
        Name = name;
        CanBeUsedInPackSpec = canBeUsedInPackSpec;
    }

    public OperationTypeCode Code { get; }

    public string Name { get; }

    public bool CanBeUsedInPackSpec { get; }

    public static List<OperationType> List() => _all;

    /// <summary>
    /// Throws ArgumentException for a code that has no entry.
    /// </summary>
    public static OperationType FromCode(OperationTypeCode code) =>
        _all.FirstOrDefault(x => x.Code == code)
        ?? throw new ArgumentException($"Invalid code: {code}");
}
