using Bralebex.Core.Interfaces;
using PolyType;

namespace Bralebex.Core.MessagePack;

/// <summary>
/// Witness for the SignalR MessagePack protocol: the hub interfaces with their methods, so the
/// generated provider carries the shapes of every parameter and return type that goes over the
/// wire in either direction. Pass <c>MessagePackWitness.GeneratedTypeShapeProvider</c> to the
/// protocol.
/// </summary>
[GenerateShapeFor<IApiHub>(IncludeMethods = MethodShapeFlags.PublicInstance)]
[GenerateShapeFor<IApiHubClientAutoGen>(IncludeMethods = MethodShapeFlags.PublicInstance)]
public partial class MessagePackWitness;
