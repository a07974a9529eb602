using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Bralebex.UI.Wpf.Enums;
using Bralebex.UI.Wpf.Helper;
using Bralebex.UI.Wpf.Interfaces;
using Bralebex.UI.Wpf.Models;
using Microsoft.Xaml.Behaviors;

namespace Bralebex.UI.Wpf.Behaviors;

/// <summary>
/// Applies weekly blocked-day and async availability rules to a WPF <see cref="DatePicker"/>.
/// The behavior requests the visible month plus the surrounding days, translates complement rules
/// into native <see cref="DatePicker.BlackoutDates"/>, and clears a selection when the
/// resulting rules say that day is blocked.
/// </summary>
public sealed class DateAvailabilityBehavior : Behavior<DatePicker>
{
    /// <summary>
    /// Synchronous host-owned weekly blocked-day rule. A date is enabled exactly when this
    /// delegate returns <see langword="true"/>.
    /// </summary>
    public static readonly DependencyProperty IsDateEnabledProperty =
        DependencyProperty.Register(
            nameof(IsDateEnabled),
            typeof(Func<DateOnly, bool>),
            typeof(DateAvailabilityBehavior),
            new PropertyMetadata(null, OnAvailabilityRuleChanged));

    /// <summary>Host-owned asynchronous availability provider.</summary>
    public static readonly DependencyProperty AvailabilityProviderProperty =
        DependencyProperty.Register(
            nameof(AvailabilityProvider),
            typeof(DateAvailabilityProvider),
            typeof(DateAvailabilityBehavior),
            new PropertyMetadata(null, OnAvailabilityProviderChanged));

    public static readonly DependencyProperty AvailabilityInvalidationSourceProperty =
        DependencyProperty.Register(
            nameof(AvailabilityInvalidationSource),
            typeof(IDateAvailabilityInvalidationSource),
            typeof(DateAvailabilityBehavior),
            new PropertyMetadata(null, OnAvailabilityInvalidationSourceChanged));

    /// <summary>Choose whether already-entered dates remain enabled before the async query completes.</summary>
    public static readonly DependencyProperty UnknownDateBehaviorProperty =
        DependencyProperty.Register(
            nameof(UnknownDateBehavior),
            typeof(UnknownDateBehavior),
            typeof(DateAvailabilityBehavior),
            new PropertyMetadata(UnknownDateBehavior.DisableUntilLoaded));

    private static readonly DependencyPropertyKey IsAvailabilityLoadingPropertyKey =
        DependencyProperty.RegisterReadOnly(
            nameof(IsAvailabilityLoading),
            typeof(bool),
            typeof(DateAvailabilityBehavior),
            new PropertyMetadata(false));

    public static readonly DependencyProperty IsAvailabilityLoadingProperty = IsAvailabilityLoadingPropertyKey.DependencyProperty;

    private static readonly DependencyPropertyKey LastAvailabilityErrorPropertyKey =
        DependencyProperty.RegisterReadOnly(
            nameof(LastAvailabilityError),
            typeof(Exception),
            typeof(DateAvailabilityBehavior),
            new PropertyMetadata(null));

    public static readonly DependencyProperty LastAvailabilityErrorProperty = LastAvailabilityErrorPropertyKey.DependencyProperty;

    private readonly Dictionary<DateRange, DateAvailability> _cache = [];
    private readonly List<CalendarDateRange> _generatedBlackoutDates = [];
    private readonly DependencyPropertyDescriptor _displayDateDescriptor =
        DependencyPropertyDescriptor.FromProperty(DatePicker.DisplayDateProperty, typeof(DatePicker));

    private CancellationTokenSource? _requestCancellation;
    private DateRange? _requestRange;
    private DateRange? _generatedRange;
    private long _requestVersion;
    private bool _loadedStateAttached;
    private IDateAvailabilityInvalidationSource? _subscribedInvalidationSource;

    public DateAvailabilityProvider? AvailabilityProvider
    {
        get => (DateAvailabilityProvider?)GetValue(AvailabilityProviderProperty);
        set => SetValue(AvailabilityProviderProperty, value);
    }

    public IDateAvailabilityInvalidationSource? AvailabilityInvalidationSource
    {
        get => (IDateAvailabilityInvalidationSource?)GetValue(AvailabilityInvalidationSourceProperty);
        set => SetValue(AvailabilityInvalidationSourceProperty, value);
    }

    public Func<DateOnly, bool>? IsDateEnabled
    {
        get => (Func<DateOnly, bool>?)GetValue(IsDateEnabledProperty);
        set => SetValue(IsDateEnabledProperty, value);
    }

    public UnknownDateBehavior UnknownDateBehavior
    {
        get => (UnknownDateBehavior)GetValue(UnknownDateBehaviorProperty);
        set => SetValue(UnknownDateBehaviorProperty, value);
    }

    public bool IsAvailabilityLoading => (bool)GetValue(IsAvailabilityLoadingProperty);

    public Exception? LastAvailabilityError => (Exception?)GetValue(LastAvailabilityErrorProperty);

    /// <summary>
    /// Fires whenever a new requested span must be loaded.  The host supplies the availability
    /// for the requested span.
    /// </summary>
    public event EventHandler<DateAvailabilityEventArgs>? QueryAvailability;

    /// <summary>Raised with the range that failed to load.  The unavailable request is not cached.</summary>
    public event EventHandler<AvailabilityLoadFailedEventArgs>? AvailabilityLoadFailed;

    protected override void OnAttached()
    {
        base.OnAttached();

        AssociatedObject.CalendarOpened += OnCalendarOpened;
        AssociatedObject.SelectedDateChanged += OnSelectedDateChanged;
        AssociatedObject.Loaded += OnLoaded;
        AssociatedObject.Unloaded += OnUnloaded;

        if (AssociatedObject.IsLoaded)
        {
            AttachLoadedState();
        }
    }

    protected override void OnDetaching()
    {
        DetachLoadedState();
        AssociatedObject.CalendarOpened -= OnCalendarOpened;
        AssociatedObject.SelectedDateChanged -= OnSelectedDateChanged;
        AssociatedObject.Loaded -= OnLoaded;
        AssociatedObject.Unloaded -= OnUnloaded;

        CancelCurrentRequest();
        _cache.Clear();
        RemoveGeneratedBlackouts();

        base.OnDetaching();
    }

    private void OnLoaded(object? sender, RoutedEventArgs e)
    {
        AttachLoadedState();

        if (AssociatedObject.IsDropDownOpen)
        {
            _ = RefreshAvailabilityAsync(GetRequestedRange(), force: false);
            return;
        }

        if (AssociatedObject.SelectedDate is DateTime selected)
        {
            _ = RefreshAvailabilityAsync(GetRequestedRange(DateOnly.FromDateTime(selected)), force: false);
        }
    }

    private void OnUnloaded(object? sender, RoutedEventArgs e)
    {
        // A behavior may be detached shortly afterwards in a window that is being closed or
        // hidden. Cancel the authoritative request now so a late response cannot be applied.
        DetachLoadedState();
        CancelCurrentRequest();
        _cache.Clear();
        RemoveGeneratedBlackouts();
    }

    private void AttachLoadedState()
    {
        if (_loadedStateAttached)
        {
            return;
        }

        _loadedStateAttached = true;
        // This guard makes attaching idempotent, because both OnAttached and Loaded can call it
        // for the same load.
        _displayDateDescriptor?.AddValueChanged(AssociatedObject, OnDisplayDateChanged);
        AttachInvalidationSource(AvailabilityInvalidationSource);
    }

    private void DetachLoadedState()
    {
        if (!_loadedStateAttached)
        {
            return;
        }

        _loadedStateAttached = false;
        if (AssociatedObject is not null)
        {
            _displayDateDescriptor?.RemoveValueChanged(AssociatedObject, OnDisplayDateChanged);
        }

        DetachInvalidationSource();
    }

    private static void OnAvailabilityProviderChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e)
        => ((DateAvailabilityBehavior)dependencyObject).InvalidateAvailability();

    private static void OnAvailabilityRuleChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e)
        => ((DateAvailabilityBehavior)dependencyObject).InvalidateAvailability();

    private static void OnAvailabilityInvalidationSourceChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e)
    {
        var behavior = (DateAvailabilityBehavior)dependencyObject;
        // The old source is always unsubscribed. The new one is subscribed only while loaded,
        // because Loaded subscribes it later otherwise.
        behavior.DetachInvalidationSource();
        if (behavior._loadedStateAttached)
        {
            behavior.AttachInvalidationSource(e.NewValue as IDateAvailabilityInvalidationSource);
        }

        behavior.InvalidateAvailability();
    }

    private void AttachInvalidationSource(IDateAvailabilityInvalidationSource? source)
    {
        if (ReferenceEquals(_subscribedInvalidationSource, source))
        {
            return;
        }

        DetachInvalidationSource();
        _subscribedInvalidationSource = source;
        if (_subscribedInvalidationSource is not null)
        {
            _subscribedInvalidationSource.AvailabilityChanged += OnAvailabilityChanged;
        }
    }

    private void DetachInvalidationSource()
    {
        if (_subscribedInvalidationSource is not null)
        {
            _subscribedInvalidationSource.AvailabilityChanged -= OnAvailabilityChanged;
        }

        _subscribedInvalidationSource = null;
    }

    private void OnAvailabilityChanged(object? sender, DateAvailabilityChangedEventArgs e)
    {
        // Invalidation sources may raise the event from any thread, so the handling is re-posted
        // to the behavior's dispatcher before it touches AssociatedObject or BlackoutDates.
        if (!Dispatcher.CheckAccess())
        {
            _ = Dispatcher.InvokeAsync(() => OnAvailabilityChanged(sender, e));
            return;
        }

        if (AssociatedObject is null)
        {
            return;
        }

        if (e.Range is { } range)
        {
            InvalidateAvailability(range);
        }
        else
        {
            InvalidateAvailability();
        }
    }

    private void OnCalendarOpened(object? sender, RoutedEventArgs e)
        => _ = RefreshAvailabilityAsync(GetRequestedRange(), force: false);

    private void OnDisplayDateChanged(object? sender, EventArgs e)
    {
        // DatePicker's DisplayDate is automatically synchronized and clamped between Min
        // and Max.  Requesting while the Calendar is open preloads the adjacent week before
        // the next tap; the cache prevents duplicate requests for already-loaded weeks.
        if (!AssociatedObject.IsDropDownOpen)
        {
            return;
        }

        _ = RefreshAvailabilityAsync(GetRequestedRange(), force: false);
    }

    private void OnSelectedDateChanged(object? sender, SelectionChangedEventArgs e)
    {
        if (!AssociatedObject.IsLoaded)
        {
            return;
        }

        if (AssociatedObject.SelectedDate is not { } selected)
        {
            return;
        }

        // Some editing paths update SelectedDate during BlackoutDates notification.  If the
        // current requested span is already loaded, do not invalidate and re-enter the pipeline.
        var selectedRange = GetRequestedRange(DateOnly.FromDateTime(selected));
        // Skipping spans that are already cached avoids a refresh loop when clearing or changing
        // the selection raises this event again.
        if (_cache.ContainsKey(selectedRange))
        {
            return;
        }

        _ = RefreshAvailabilityAsync(selectedRange, force: false);
    }

    /// <summary>
    /// Drop cached snapshots and request the displayed span again.  Call this when the host knows
    /// that data has changed.
    /// </summary>
    public void InvalidateAvailability()
    {
        CancelCurrentRequest();
        _cache.Clear();
        RemoveGeneratedBlackouts();

        if (AssociatedObject is null)
        {
            return;
        }

        // When the drop-down is closed, nothing is requested now. The next CalendarOpened or
        // Loaded reloads from the empty cache.
        if (AssociatedObject.IsLoaded && AssociatedObject.IsDropDownOpen)
        {
            _ = RefreshAvailabilityAsync(GetRequestedRange(), force: true);
        }
    }

    /// <summary>
    /// Invalidates and refreshes only a partition that intersects the requested day span.
    /// When the Calendar is open the visible month and its surrounding week are refreshed
    /// together, preserving the existing adjacent-week cache behavior.
    /// </summary>
    public void InvalidateAvailability(DateRange range)
    {
        foreach (var key in _cache.Keys.Where(key => key.Intersects(range)).ToArray())
        {
            _cache.Remove(key);
        }

        if (_requestRange is { } requestRange && requestRange.Intersects(range))
        {
            CancelCurrentRequest();
        }

        if (_generatedRange is { } generatedRange && generatedRange.Intersects(range))
        {
            RemoveGeneratedBlackouts();
        }

        if (AssociatedObject is null
            || !AssociatedObject.IsLoaded
            || !AssociatedObject.IsDropDownOpen)
        {
            return;
        }

        // If the changed span is outside the displayed Calendar month and its adjacent
        // week, keeping the existing blackouts is more accurate than disabling the whole
        // visible month while an unrelated refresh finishes.
        if (!GetRequestedRange().Intersects(range))
        {
            return;
        }

        _ = RefreshAvailabilityAsync(GetRequestedRange(), force: true);
    }

    public Task RefreshAvailabilityAsync()
        => AssociatedObject is null
            ? Task.CompletedTask
            : RefreshAvailabilityAsync(GetRequestedRange(), force: true);

    private async Task RefreshAvailabilityAsync(DateRange requestedRange, bool force)
    {
        if (AssociatedObject is null)
        {
            return;
        }

        // With no provider, no handler and no weekly rule, there is nothing to enforce, so any
        // generated blackouts and errors are cleared.
        if (!HasAnyAvailabilityRule())
        {
            CancelCurrentRequest();
            RemoveGeneratedBlackouts();
            SetValue(LastAvailabilityErrorPropertyKey, null);
            return;
        }

        // A cache hit cancels any pending load, so a slower request for another month cannot
        // overwrite the month now shown.
        if (!force && _cache.TryGetValue(requestedRange, out var cachedAvailability))
        {
            if (_requestCancellation is not null)
            {
                CancelCurrentRequest();
            }

            ApplyAvailability(requestedRange, cachedAvailability);
            return;
        }

        // Each request takes a new version. Any later request or CancelCurrentRequest bumps the
        // counter, so a stale completion sees a mismatch and applies nothing.
        var version = ++_requestVersion;
        _requestCancellation?.Cancel();

        var requestCancellation = new CancellationTokenSource();
        _requestCancellation = requestCancellation;
        _requestRange = requestedRange;
        var cancellationToken = requestCancellation.Token;

        SetValue(IsAvailabilityLoadingPropertyKey, true);
        SetValue(LastAvailabilityErrorPropertyKey, null);

        if (UnknownDateBehavior == UnknownDateBehavior.DisableUntilLoaded)
        {
            ApplyLoadingState(requestedRange);
        }
        else
        {
            // Start from the synchronous rule.  For an existing value, leave it selected until
            // the latest authoritative correction completes.
            ApplyWeeklyRuleState(requestedRange);
        }

        try
        {
            var availability = await QueryAvailabilityAsync(requestedRange, cancellationToken);
            cancellationToken.ThrowIfCancellationRequested();

            // A newer request has superseded this one; let its response be authoritative.
            if (version != _requestVersion)
            {
                return;
            }

            ApplyAvailability(requestedRange, availability);
            // The result is cached only after it is applied, and only for the latest request.
            // Failed or superseded loads never enter the cache.
            _cache[requestedRange] = availability;
        }
        catch (OperationCanceledException) when (cancellationToken.IsCancellationRequested)
        {
            // Superseded or detached; no application state should be revived by this result.
        }
        catch (Exception exception)
        {
            if (version != _requestVersion)
            {
                return;
            }

            SetValue(LastAvailabilityErrorPropertyKey, exception);
            AvailabilityLoadFailed?.Invoke(this, new AvailabilityLoadFailedEventArgs(requestedRange, exception));
            ApplyAvailability(requestedRange, DateAvailability.AllowAll);
        }
        finally
        {
            // This source is disposed here, so later code must not call Cancel on it through the
            // field. The reference check below clears the field only if it still points at this
            // source.
            requestCancellation.Dispose();
            // Only the latest request clears the shared request state and the loading flag. An
            // older request finishing late must not reset the state of a newer one still in
            // flight.
            if (version == _requestVersion)
            {
                if (ReferenceEquals(_requestCancellation, requestCancellation))
                {
                    _requestCancellation = null;
                }
                _requestRange = null;
                SetValue(IsAvailabilityLoadingPropertyKey, false);
            }
        }
    }

    private async ValueTask<DateAvailability> QueryAvailabilityAsync(DateRange requestedRange, CancellationToken cancellationToken)
    {
        // The provider takes priority over the QueryAvailability event. The event handler runs
        // synchronously and does not observe cancellation.
        if (AvailabilityProvider is { } provider)
        {
            return await provider(requestedRange, cancellationToken);
        }

        if (QueryAvailability is not null)
        {
            var eventArgs = new DateAvailabilityEventArgs(requestedRange);
            QueryAvailability(this, eventArgs);
            // A handler that leaves Result null is treated as allowing every day.
            return eventArgs.Result ?? DateAvailability.AllowAll;
        }

        return DateAvailability.AllowAll;
    }

    private bool HasAnyAvailabilityRule()
        => AvailabilityProvider is not null
           || QueryAvailability is not null
           || IsDateEnabled is not null;

    private void ApplyLoadingState(DateRange requestedRange)
    {
        // While loading, the whole requested span is blacked out except the currently selected
        // day, so the existing value survives until the real answer arrives.
        IReadOnlyList<DateRange> blockedRanges = [requestedRange];

        // A DatePicker selection cannot be changed during SelectedDateChanged.  When focus
        // returns and invalidates an already-loaded date, replacing BlackoutDates is enough
        // to make that date selectable again while the authoritative span is reloading.
        if (AssociatedObject.SelectedDate is { } selectedDateTime)
        {
            var selected = DateOnly.FromDateTime(selectedDateTime);
            if (requestedRange.Contains(selected))
            {
                blockedRanges = DateRangeMath.ExcludeDate(blockedRanges, selected, requestedRange);
            }
        }

        ReplaceGeneratedBlackouts(blockedRanges, requestedRange);
    }

    private void ApplyWeeklyRuleState(DateRange requestedRange)
    {
        if (IsDateEnabled is not { } isDateEnabled)
        {
            RemoveGeneratedBlackouts();
            return;
        }

        IReadOnlyList<DateRange> blockedRanges =
            DateRangeMath.Merge([], DateRangeMath.FromPredicate(requestedRange, isDateEnabled), requestedRange);
        if (AssociatedObject.SelectedDate is { } selectedDateTime)
        {
            var selected = DateOnly.FromDateTime(selectedDateTime);
            if (requestedRange.Contains(selected))
            {
                blockedRanges = DateRangeMath.ExcludeDate(blockedRanges, selected, requestedRange);
            }
        }

        ReplaceGeneratedBlackouts(blockedRanges, requestedRange);
    }

    private void ApplyAvailability(DateRange requestedRange, DateAvailability availability)
    {
        // Whitelist ranges are the permitted days, so their complement within the span is what
        // gets blocked. Any other mode treats the ranges as blocked days directly.
        IReadOnlyList<DateRange> blockedRanges = availability.Mode switch
        {
            DateAvailabilityMode.Whitelist
                => DateRangeMath.Complement(availability.Ranges, requestedRange),
            _ => DateRangeMath.Normalize(availability.Ranges, requestedRange)
        };

        // The weekly rule is merged in after the async result, so a day is blocked if either
        // source blocks it.
        if (IsDateEnabled is { } isDateEnabled)
        {
            var weeklyRestrictions = DateRangeMath.FromPredicate(requestedRange, isDateEnabled);
            blockedRanges = DateRangeMath.Merge(blockedRanges, weeklyRestrictions, requestedRange);
        }

        // A selected day that the combined rules now block is cleared before the blackouts are
        // installed.
        if (AssociatedObject.SelectedDate is { } selected)
        {
            var selectedDate = DateOnly.FromDateTime(selected);
            if (blockedRanges.Any(range => range.Contains(selectedDate)))
            {
                AssociatedObject.SelectedDate = null;
            }
        }

        // This runs after the selection is cleared, which keeps the selected day out of the new
        // BlackoutDates when they are added.
        ReplaceGeneratedBlackouts(blockedRanges, requestedRange);
    }

    private void ReplaceGeneratedBlackouts(IEnumerable<DateRange> blockedRanges, DateRange requestedRange)
    {
        // Only blackouts this behavior added are tracked and removed. Blackout dates the host set
        // on the picker are kept.
        RemoveGeneratedBlackouts();
        _generatedRange = requestedRange;

        foreach (var range in blockedRanges)
        {
            // CalendarDateRange is inclusive at both ends, which matches the DateRange Start and
            // End.
            var dateRange = new CalendarDateRange(range.Start.ToDateTime(TimeOnly.MinValue), range.End.ToDateTime(TimeOnly.MinValue));
            AssociatedObject.BlackoutDates.Add(dateRange);
            _generatedBlackoutDates.Add(dateRange);
        }
    }

    private void RemoveGeneratedBlackouts()
    {
        var dateTimePicker = AssociatedObject;
        if (dateTimePicker is null)
        {
            _generatedBlackoutDates.Clear();
            _generatedRange = null;
            return;
        }

        foreach (var generatedBlackout in _generatedBlackoutDates)
        {
            dateTimePicker.BlackoutDates.Remove(generatedBlackout);
        }

        _generatedBlackoutDates.Clear();
        _generatedRange = null;
    }

    private void CancelCurrentRequest()
    {
        // Bumping the version here also invalidates any request whose token has already completed
        // but whose continuation has not run yet.
        _requestVersion++;
        _requestCancellation?.Cancel();
        _requestCancellation = null;
        _requestRange = null;
        SetValue(IsAvailabilityLoadingPropertyKey, false);
    }

    private DateRange GetRequestedRange()
        => GetRequestedRange(DateOnly.FromDateTime(AssociatedObject.DisplayDate));

    private static DateRange GetRequestedRange(DateOnly displayDate)
    {
        var firstDayOfMonth = new DateOnly(displayDate.Year, displayDate.Month, 1);
        var lastDayOfMonth = new DateOnly(displayDate.Year, displayDate.Month, DateTime.DaysInMonth(displayDate.Year, displayDate.Month));
        // The span runs from six days before the first of the month to fourteen days after its
        // last day, so the leading and trailing cells of the calendar grid are covered. For a
        // 31-day month starting on the 1st, that is 6 + 31 + 14 = 51 days.
        return new DateRange(AddDaysClamped(firstDayOfMonth, -6), AddDaysClamped(lastDayOfMonth, +14));
    }

    /// <summary>
    /// Widening through long and clamping to the DateOnly day-number range keeps the first and last
    /// months of the calendar from throwing when days are added or subtracted.
    /// </summary>
    private static DateOnly AddDaysClamped(DateOnly date, int days)
        => DateOnly.FromDayNumber(
            (int)Math.Clamp((long)date.DayNumber + days, DateOnly.MinValue.DayNumber, DateOnly.MaxValue.DayNumber));
}
