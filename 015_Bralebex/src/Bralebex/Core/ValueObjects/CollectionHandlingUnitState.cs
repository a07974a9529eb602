using Bralebex.Core.Enums;

namespace Bralebex.Core.ValueObjects;

/// <summary>
/// Closed catalogue of the states of a collected handling unit, one per
/// <see cref="CollectionHandlingUnitStateCode"/>.
/// </summary>
public sealed record CollectionHandlingUnitState
{
    public static readonly CollectionHandlingUnitState AwaitingTransport = new(CollectionHandlingUnitStateCode.AwaitingTransport, "A aguardar transporte");
    public static readonly CollectionHandlingUnitState InTransport = new(CollectionHandlingUnitStateCode.InTransport, "Em transporte");
    public static readonly CollectionHandlingUnitState Received = new(CollectionHandlingUnitStateCode.Received, "Recebida");

    private static readonly List<CollectionHandlingUnitState> _all = [AwaitingTransport, InTransport, Received];

    private CollectionHandlingUnitState(CollectionHandlingUnitStateCode code, string name)
    {
        Code = code;
        Name = name;
    }

    public CollectionHandlingUnitStateCode Code { get; }

    public string Name { get; }

    public static List<CollectionHandlingUnitState> List() => _all;

    /// <summary>
    /// Throws ArgumentException for a code that has no entry.
    /// </summary>
    public static CollectionHandlingUnitState FromCode(CollectionHandlingUnitStateCode code) =>
        _all.FirstOrDefault(x => x.Code == code)
        ?? throw new ArgumentException($"Invalid code: {code}");
}
