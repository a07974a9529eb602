namespace Bralebex.Core.Interfaces;

/// <summary>
/// The client side of the hub: the callbacks the server pushes to connected clients
/// (<c>Hub&lt;IApiHubClient&gt;</c> on the server, the receiver registered on each client).
/// </summary>
public interface IApiHubClient : IApiHubClientAutoGen
{
}
