namespace Bralebex.UI.Wpf.Models;

/// <summary>
/// The range whose availability could not be loaded, and why.
/// </summary>
public sealed class AvailabilityLoadFailedEventArgs : EventArgs
{
    public AvailabilityLoadFailedEventArgs(DateRange range, Exception exception)
    {
        Range = range;
        Exception = exception;
    }

    public DateRange Range { get; }

    public Exception Exception { get; }
}
