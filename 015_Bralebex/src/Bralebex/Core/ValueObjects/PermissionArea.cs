/*
 * Keeps a fixed set of permission areas as static read-only entries, each pairing a
 * PermissionAreaCode with its display name. _all collects all thirteen, and List() returns them in
 * declaration order. FromCode scans _all for the first entry whose code matches and throws when
 * none does.
 */
using Bralebex.Core.Enums;

namespace Bralebex.Core.ValueObjects;

/// <summary>
/// Closed catalogue of the areas that group permissions, one per <see cref="PermissionAreaCode"/>.
/// Names are Portuguese display text.
/// </summary>
public sealed record PermissionArea
{
    public static readonly PermissionArea Access = new(PermissionAreaCode.Access, "Acesso");
    public static readonly PermissionArea Security = new(PermissionAreaCode.Security, "Segurança");
    public static readonly PermissionArea System = new(PermissionAreaCode.System, "Sistema");
    public static readonly PermissionArea Configuration = new(PermissionAreaCode.Configuration, "Configuração");
    public static readonly PermissionArea Collection = new(PermissionAreaCode.Collection, "Recolha");
    public static readonly PermissionArea Sales = new(PermissionAreaCode.Sales, "Vendas");
    public static readonly PermissionArea Purchasing = new(PermissionAreaCode.Purchasing, "Compras");
    public static readonly PermissionArea Stocks = new(PermissionAreaCode.Stocks, "Stocks");
    public static readonly PermissionArea Production = new(PermissionAreaCode.Production, "Produção");
    public static readonly PermissionArea Shipping = new(PermissionAreaCode.Shipping, "Expedição");
    public static readonly PermissionArea Traceability = new(PermissionAreaCode.Traceability, "Rastreabilidade");
    public static readonly PermissionArea Reports = new(PermissionAreaCode.Reports, "Relatórios");
    public static readonly PermissionArea Integrations = new(PermissionAreaCode.Integrations, "Integrações");

    /// <summary>
    /// This list must follow the fields it lists, since static initializers run top to bottom and
    /// an earlier list would capture nulls. Its order is the order List() returns, so reordering it
    /// changes that result.
    /// </summary>
    private static readonly List<PermissionArea> _all =
    [
        Access, Security, System, Configuration, Collection, Sales, Purchasing, Stocks,
        Production, Shipping, Traceability, Reports, Integrations,
    ];

    /// <summary>
    /// Construction stays inside the class, so a new area needs a new static field here and an
    /// entry in _all.
    /// </summary>
    private PermissionArea(PermissionAreaCode code, string name)
    {
        Code = code;
        Name = name;
    }

    public PermissionAreaCode Code { get; }

    public string Name { get; }

    public static List<PermissionArea> List() => _all;

    /// <summary>
    /// Throws ArgumentException for a code that has no entry.
    /// </summary>
    public static PermissionArea FromCode(PermissionAreaCode code) =>
        _all.FirstOrDefault(x => x.Code == code)
        ?? throw new ArgumentException($"Invalid code: {code}");
}
