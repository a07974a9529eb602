// A small replacement for the package ThrottleDebounce, which no registry serves; only the members
// this project calls: Debouncer.Debounce and RateLimitedFunc<TResult>.Invoke.

namespace ThrottleDebounce;

public static class Debouncer
{
    /// <summary>
    /// Wraps <paramref name="func"/> so that a burst of calls to Invoke runs it once, after
    /// <paramref name="wait"/> has passed with no further call.
    /// </summary>
    public static RateLimitedFunc<TResult> Debounce<TResult>(Func<TResult> func, TimeSpan wait) => new(func, wait);
}

public sealed class RateLimitedFunc<TResult>
{
    private readonly Func<TResult> _func;
    private readonly TimeSpan _wait;
    private readonly Timer _timer;
    private readonly object _lock = new();
    private TResult? _lastResult;

    internal RateLimitedFunc(Func<TResult> func, TimeSpan wait)
    {
        _func = func;
        _wait = wait;
        _timer = new Timer(_ => Run(), null, Timeout.Infinite, Timeout.Infinite);
    }

    /// <summary>
    /// Schedules a run <c>wait</c> from now, pushing back one already scheduled, and returns the
    /// result of the last completed run (default before the first one).
    /// </summary>
    public TResult? Invoke()
    {
        lock (_lock)
        {
            _timer.Change(_wait, Timeout.InfiniteTimeSpan);
            return _lastResult;
        }
    }

    private void Run()
    {
        var result = _func();
        lock (_lock)
        {
            _lastResult = result;
        }
    }
}
