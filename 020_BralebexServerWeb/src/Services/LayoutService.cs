namespace Bralebex.Server.Web.Services;

/// <summary>
/// State the layout shares with the pages: the busy overlay, the link state and the text typed
/// or scanned anywhere on the page.
/// </summary>
public class LayoutService
{
    private int _busyCount;
    private bool _isConnected;

    /// <summary>Raised when IsBusy or IsConnected changes.</summary>
    public event Action? StateChanged;

    /// <summary>Raised when the link comes back (IsConnected turns true).</summary>
    public event Func<Task>? Connected;

    /// <summary>Raised for each text pasted or entered on the page (scanner input).</summary>
    public event Func<string, Task>? TextInput;

    public bool IsBusy => _busyCount > 0;

    public bool IsConnected {
        get => _isConnected;
        set {
            if (_isConnected == value) {
                return;
            }
            _isConnected = value;
            StateChanged?.Invoke();
            if (value && Connected != null) {
                foreach (Func<Task> handler in Connected.GetInvocationList()) {
                    _ = handler();
                }
            }
        }
    }

    /// <summary>
    /// Shows the busy overlay until the returned object is disposed; calls may nest.
    /// </summary>
    public IDisposable BeginBusy() {
        _busyCount++;
        if (_busyCount == 1) {
            StateChanged?.Invoke();
        }
        return new BusyScope(this);
    }

    private void EndBusy() {
        _busyCount--;
        if (_busyCount == 0) {
            StateChanged?.Invoke();
        }
    }

    public async Task BroadcastTextInput(string text) {
        if (TextInput == null) {
            return;
        }
        foreach (Func<string, Task> handler in TextInput.GetInvocationList()) {
            await handler(text);
        }
    }

    private sealed class BusyScope(LayoutService owner) : IDisposable
    {
        private bool _disposed;

        public void Dispose() {
            if (_disposed) {
                return;
            }
            _disposed = true;
            owner.EndBusy();
        }
    }
}
