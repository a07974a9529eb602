/*
 * Contract for a client connection to the server hub. InitAsync sets the domain, port and optional
 * terminal id, and the connect, reconnect and disconnect methods open, retry or close the
 * connection.
 */
using Bralebex.Core.Interfaces;

namespace Bralebex.Client.Interfaces;

public interface IApiClient
{
    event Func<Task> Connected;
    event Func<Task> Disconnected;

    string Domain { get; }
    int Port { get; }
    Guid? TerminalId { get; }
    IApiHub Hub { get; }
    bool IsConnected { get; }
    public string? Token { set; get; }

    Task InitAsync(string domain, int port, Guid? terminalId);

    Task ConnectAsync(bool force = false);

    Task DisconnectAsync();

    Task ReconnectAsync();

    Task<bool> TryConnectAsync(bool force = false);
    void StartReconnectionTask();
}
