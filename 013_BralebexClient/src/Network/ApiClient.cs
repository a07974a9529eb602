/*
 * Maintains one SignalR hub connection to the server over WebSockets with MessagePack, and exposes
 * a typed proxy for calling server methods. InitAsync must run first: it builds the connection,
 * maps its lifecycle events onto Connected and Disconnected, and binds incoming calls to the
 * IApiHubClient taken from the service locator. ConnectAsync, DisconnectAsync and their try and
 * reconnect variants then drive that single connection and raise the events themselves too. A
 * background loop can retry every five seconds, alongside SignalR's own automatic reconnect.
 */
using System.Web;
using Bralebex.Client.Interfaces;
using Bralebex.Client.Proxies;
using Bralebex.Core.Interfaces;
using Bralebex.Core.MessagePack;
using Bralebex.DependencyInjection.Infrastructure;
using Microsoft.AspNetCore.Http.Connections;
using Microsoft.AspNetCore.Http.Connections.Client;
using Microsoft.AspNetCore.SignalR.Client;
using Nerdbank.MessagePack;
using Nerdbank.MessagePack.SignalR;

namespace Bralebex.Client.Network;

public class ApiClient : IApiClient
{
    private CancellationTokenSource _cts = new CancellationTokenSource();
    private readonly object _lock = new object();

    private HubConnection? _connection;
    private bool _isReconnecting = false;

    public event Func<Task>? Connected;
    public event Func<Task>? Disconnected;

    public string Token { get; set; }
    public string Domain { get; private set; } = string.Empty;
    public int Port { get; private set; }

    public Guid? TerminalId { get; private set; }

    public IApiHub? Hub { get; private set; }

    public bool IsConnected => _connection != null && _connection.State == HubConnectionState.Connected;

    public async Task InitAsync(string domain, int port, Guid? terminalId)
    {
        Domain = domain;
        Port = port;
        TerminalId = terminalId;

        var uriBuilder = new UriBuilder("http", domain, port, "apiHub");

        // Only terminal clients carry TerminalId as a query parameter; other clients connect with
        // no query.
        if (terminalId.HasValue)
        {
            var query = HttpUtility.ParseQueryString(uriBuilder.Query);
            query["TerminalId"] = terminalId.Value.ToString();
            uriBuilder.Query = query.ToString();
        }

        var url = uriBuilder.ToString();

        _connection = new HubConnectionBuilder()
            .WithUrl(url, (options) =>
            {
                // Skipping negotiation is only allowed with the WebSockets transport, so these two
                // settings must stay together.
                options.SkipNegotiation = true;
                options.Transports = HttpTransportType.WebSockets;
                options.TransportMaxBufferSize = 0;
                options.ApplicationMaxBufferSize = 0;
                // The lambda reads Token at each connection attempt, so a Token set after
                // InitAsync is still sent on the next connect or reconnect.
                options.AccessTokenProvider = () => Task.FromResult<string?>(Token);
            })
            .AddMessagePackProtocol(MessagePackWitness.GeneratedTypeShapeProvider, new MessagePackSerializer
            {
                PreserveReferences = ReferencePreservationMode.RejectCycles,
                PerfOverSchemaStability = true,
                MaxAsyncBuffer = 10485760
            }.WithHiFiDateTime())
            .WithAutomaticReconnect(new RetryPolicy())
            .Build();

        // Both a final close and the start of an automatic reconnect raise Disconnected, and a
        // successful automatic reconnect raises Connected.
        _connection.Closed += async (error) =>
        {
            await RaiseDisconnectedAsync();
            await Task.CompletedTask;
        };

        _connection.Reconnecting += async (_) =>
        {
            await RaiseDisconnectedAsync();
        };

        _connection.Reconnected += async (_) =>
        {
            await RaiseConnectedAsync();
        };

        Hub = _connection.ServerProxy<IApiHub>();

        var clientHub = ServiceLocator.GetRequiredService<IApiHubClient>();

        _connection.ClientRegistration<IApiHubClientAutoGen>(clientHub);

        // Removing and re-adding these four handlers replaces whatever ClientRegistration bound
        // under the same names, binding them with the explicit argument types listed here.
        _connection.Remove("Terminal_PrintPalletLabelsAsync");
        _connection.On<Guid, string, string, int, List<string>, bool>("Terminal_PrintPalletLabelsAsync", ((IApiHubClientAutoGen)clientHub).Terminal_PrintPalletLabelsAsync);

        _connection.Remove("Terminal_PrintDocumentAsync");
        _connection.On<Guid, string, string, int, bool>("Terminal_PrintDocumentAsync", ((IApiHubClientAutoGen)clientHub).Terminal_PrintDocumentAsync);

        _connection.Remove("Terminal_PrintOfflinePalletLabelsAsync");
        _connection.On<Guid, string, string, int, List<string>, bool>("Terminal_PrintOfflinePalletLabelsAsync", ((IApiHubClientAutoGen)clientHub).Terminal_PrintOfflinePalletLabelsAsync);

        _connection.Remove("Terminal_PrintOfflineShipmentAsync");
        _connection.On<Guid, string, string, int, bool>("Terminal_PrintOfflineShipmentAsync", ((IApiHubClientAutoGen)clientHub).Terminal_PrintOfflineShipmentAsync);

        await Task.CompletedTask;
    }

    /// <summary>
    /// Starts every subscriber at once and waits for all of them; if any throws, the awaited task
    /// faults after the others finish.
    /// </summary>
    protected virtual async Task RaiseConnectedAsync()
    {
        if (Connected == null)
        {
            return;
        }
        await Task.WhenAll(Connected
            .GetInvocationList()
            .Select(d => ((Func<Task>)d)())
            .ToArray());
    }

    protected virtual async Task RaiseDisconnectedAsync()
    {
        if (Disconnected == null)
        {
            return;
        }
        await Task.WhenAll(Disconnected
            .GetInvocationList()
            .Select(d => ((Func<Task>)d)())
            .ToArray());
    }

    public async Task ConnectAsync(bool force = false)
    {
        if (_connection == null)
        {
            throw new InvalidOperationException("Not initialized");
        }

        // StartAsync requires a disconnected connection, so force stops an existing one first
        // instead of failing.
        if (force)
        {
            await _connection.StopAsync();
        }

        await _connection.StartAsync();

        await RaiseConnectedAsync();
    }

    public async Task DisconnectAsync()
    {
        if (_connection == null)
        {
            throw new InvalidOperationException("Not initialized");
        }

        // StopAsync also fires the Closed handler above, so Disconnected subscribers can run from
        // both paths.
        await _connection.StopAsync();

        await RaiseDisconnectedAsync();
    }

    public async Task ReconnectAsync()
    {
        await DisconnectAsync();
        await ConnectAsync();
    }

    /// <summary>
    /// Any failure, including one thrown by a Connected subscriber after the connection started,
    /// makes this return false.
    /// </summary>
    public async Task<bool> TryConnectAsync(bool force = false)
    {
        try
        {
            if (_connection == null)
            {
                throw new InvalidOperationException("Not initialized");
            }

            await ConnectAsync(force);
        }
        catch (Exception)
        {
            return false;
        }

        return true;
    }

    public void StartReconnectionTask()
    {
        if (_isReconnecting)
        {
            return;
        }

        // Swaps in a fresh token source and starts the loop without awaiting it; a call while a
        // loop is running returns early.
        lock (_lock)
        {
            _cts.Dispose();

            _cts = new CancellationTokenSource();

            _isReconnecting = true;

            // Do not await, let it run in the background
            ReconnectInBackground(_cts.Token);
        }
    }

    private async Task ReconnectInBackground(CancellationToken cancellationToken)
    {
        try
        {
            while (!cancellationToken.IsCancellationRequested && !IsConnected)
            {
                var result = await TryConnectAsync();
                if (result)
                {
                    break;
                }
                // Cancelling during this wait throws out of the loop, and the finally block still
                // clears the flag so a new loop can start.
                await Task.Delay(5000, cancellationToken); // Wait 5 seconds before retrying
            }
        }
        finally
        {
            _isReconnecting = false;
        }
    }
}

/// <summary>
/// Returns five seconds for every attempt and never null, so SignalR's automatic reconnect keeps
/// retrying indefinitely.
/// </summary>
internal class RetryPolicy : IRetryPolicy
{
    public TimeSpan? NextRetryDelay(RetryContext retryContext)
    {
        return TimeSpan.FromSeconds(5);
    }
}
