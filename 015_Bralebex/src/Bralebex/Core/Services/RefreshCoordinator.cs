using Microsoft.Extensions.Logging;

namespace Bralebex.Core.Services;

/// <summary>
/// Coordinates data refresh across concurrent callers: debounce + cancellation (requests),
/// suppression window (bulk operations), and an exclusive lock (actions).
/// One instance per viewmodel.
/// </summary>
public sealed class RefreshCoordinator : IDisposable
{
    private readonly Func<CancellationToken, Task> _refreshCore;
    private readonly Func<bool, Task> _setBusyAsync;
    private readonly ILogger? _logger;
    private readonly string _name;

    private readonly SemaphoreSlim _gate = new(1, 1);
    private int _suppressCount;
    private int _refreshPending;
    private CancellationTokenSource? _refreshCts;
    private CancellationTokenSource? _debounceCts;
    private readonly TimeSpan? _debounceDelay;

    // Tracks whether the current async flow already holds _gate, so nested
    // RunExclusiveAsync calls (e.g. auto-save within ToolbarSaveAsync) don't deadlock
    // and don't flicker the busy overlay. AsyncLocal so concurrent (non-awaited) flows
    // don't see each other's count.
    private readonly AsyncLocal<int> _exclusiveDepth = new();

    public RefreshCoordinator(
        Func<CancellationToken, Task> refreshCore,
        Func<bool, Task>? setBusyAsync = null,
        ILogger? logger = null,
        string? name = null,
        TimeSpan? debounceDelay = null)
    {
        _refreshCore = refreshCore ?? throw new ArgumentNullException(nameof(refreshCore));
        _setBusyAsync = setBusyAsync ?? (_ => Task.CompletedTask);
        _logger = logger;
        _name = name ?? nameof(RefreshCoordinator);
        _debounceDelay = debounceDelay;
    }

    /// <summary>
    /// Suppresses refresh while the returned IDisposable is alive. Disposing re-triggers
    /// any refresh that was requested during the window.
    /// </summary>
    public IDisposable SuppressRefresh()
    {
        // Each scope adds one to the count, so nested or overlapping scopes all have to end before
        // any deferred refresh runs.
        Interlocked.Increment(ref _suppressCount);
        return new DisposableAction(() =>
        {
            // Only the scope that brings the count back to zero checks the pending flag, and the
            // exchange clears it, so several requests made during the window give one refresh.
            if (Interlocked.Decrement(ref _suppressCount) == 0
                && Interlocked.Exchange(ref _refreshPending, 0) == 1)
            {
                RequestRefresh();
            }
        });
    }

    /// <summary>
    /// Cancels any current refresh and starts a new one. While a suppression scope is
    /// active, the request is recorded and deferred until the scope ends.
    /// </summary>
    public void RequestRefresh()
    {
        // A request made while suppressed only sets the pending flag; the scope that ends last
        // turns it into a real refresh.
        if (Volatile.Read(ref _suppressCount) > 0)
        {
            Interlocked.Exchange(ref _refreshPending, 1);
            return;
        }
        _ = RequestRefreshDetachedAsync();
    }

    // Runs the refresh as its own flow: the depth is cleared inside this async method only, so
    // a request made from within an action waits on the gate instead of running inline.
    private async Task RequestRefreshDetachedAsync()
    {
        _exclusiveDepth.Value = 0;
        await RequestRefreshAsync();
    }

    /// <summary>
    /// Like <see cref="RequestRefresh"/>, but collapses rapid consecutive calls into one
    /// refresh after a quiet period. Requires a debounceDelay at construction; without
    /// one it behaves exactly like RequestRefresh.
    /// </summary>
    public void RequestRefreshDebounced()
    {
        if (_debounceDelay is null)
        {
            RequestRefresh();
            return;
        }

        if (Volatile.Read(ref _suppressCount) > 0)
        {
            Interlocked.Exchange(ref _refreshPending, 1);
            return;
        }

        var cts = new CancellationTokenSource();
        // Swapping in the new source first means only the newest debounce can still finish its
        // delay; each earlier one is cancelled, so a burst of calls yields one refresh.
        var old = Interlocked.Exchange(ref _debounceCts, cts);
        old?.Cancel();
        old?.Dispose();

        _ = DebouncedAsync(cts, _debounceDelay.Value);
    }

    private async Task DebouncedAsync(CancellationTokenSource cts, TimeSpan delay)
    {
        try
        {
            await Task.Delay(delay, cts.Token);
            // This goes back through RequestRefresh so that a suppression scope opened during the
            // delay still defers the refresh.
            if (!cts.IsCancellationRequested)
                RequestRefresh();
        }
        catch (OperationCanceledException)
        {
            // Superseded by a newer request, or disposed
        }
        catch (Exception ex)
        {
            // This method runs fire-and-forget, so anything escaping it is unobserved.
            // Log it rather than let it go unnoticed.
            _logger?.LogError(ex, "Unhandled exception in {Name} debounce", _name);
        }
    }

    /// <summary>
    /// Runs the refresh core under the exclusive lock, cancelling any in-flight refresh.
    /// </summary>
    /// <remarks>
    /// Fire-and-forget: exceptions (other than cancellation, which is expected) are
    /// caught and logged here, because most call sites are <c>_ = RequestRefreshAsync()</c>
    /// and anything escaping this method would be unobserved.
    /// </remarks>
    public async Task RequestRefreshAsync()
    {
        var cts = new CancellationTokenSource();
        // Cancelling the previous source stops an older refresh that is still waiting on the gate
        // or running, so the newest request wins.
        var old = Interlocked.Exchange(ref _refreshCts, cts);
        old?.Cancel();
        old?.Dispose();

        try
        {
            await RunExclusiveAsync(_refreshCore, cts.Token);
        }
        catch (OperationCanceledException)
        {
            // Superseded by a newer request, or disposed
        }
        catch (Exception ex)
        {
            _logger?.LogError(ex, "Unhandled exception in {Name} refresh", _name);
        }
    }

    /// <summary>
    /// Runs <paramref name="action"/> under the exclusive lock, showing the busy overlay
    /// while it runs. Callers typically wrap actions with non-fatal
    /// errors in a try/catch inside <paramref name="action"/>.
    /// </summary>
    /// <remarks>
    /// If the current async flow already holds the lock (a nested call, e.g. an action
    /// running inside another action or a refresh), this runs inline without re-acquiring
    /// — which would otherwise deadlock, since the semaphore is non-reentrant.
    /// </remarks>
    public async Task RunExclusiveAsync(Func<CancellationToken, Task> action, CancellationToken ct)
    {
        if (action is null) throw new ArgumentNullException(nameof(action));

        // A depth above zero means this async flow already holds the gate; waiting on it again
        // would deadlock, so the action runs inline and the busy overlay is left as it is.
        if (_exclusiveDepth.Value > 0)
        {
            _exclusiveDepth.Value++;
            try
            {
                await action(ct);
            }
            finally
            {
                _exclusiveDepth.Value--;
            }
            return;
        }

        // The wait takes the token, so a refresh cancelled while queued never takes the gate, and
        // the depth and busy state stay untouched.
        await _gate.WaitAsync(ct);
        // The depth is set before the action runs, so nested calls made by the action see it.
        _exclusiveDepth.Value = 1;
        await _setBusyAsync(true);
        try
        {
            await action(ct);
        }
        finally
        {
            await _setBusyAsync(false);
            // Resetting the depth before releasing keeps the next flow from taking the gate and
            // seeing this flow's depth.
            _exclusiveDepth.Value = 0;
            _gate.Release();
        }
    }

    /// <summary>
    /// Suppresses incoming refreshes for the duration of <paramref name="action"/>, so
    /// several applications/mutations land without triggering a refresh after each one.
    /// </summary>
    /// <remarks>
    /// Refreshes requested during the window are deferred and run once when it closes.
    /// </remarks>
    public async Task RunExclusiveSuppressingRefreshAsync(
        Func<CancellationToken, Task> action, CancellationToken ct)
    {
        // The scope covers the whole exclusive run, so refreshes requested by the action are
        // deferred and run once after it finishes.
        using var _ = SuppressRefresh();
        await RunExclusiveAsync(action, ct);
    }

    public void Dispose()
    {
        _refreshCts?.Cancel();
        _refreshCts?.Dispose();
        _debounceCts?.Cancel();
        _debounceCts?.Dispose();
        _gate.Dispose();
    }

    private sealed class DisposableAction : IDisposable
    {
        private Action? _onDispose;
        public DisposableAction(Action onDispose) => _onDispose = onDispose;

        /// <summary>
        /// The exchange makes dispose run its action only once, so disposing a suppression scope
        /// twice can't drop the count twice.
        /// </summary>
        public void Dispose() => Interlocked.Exchange(ref _onDispose, null)?.Invoke();
    }
}
