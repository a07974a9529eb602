// A small replacement for the Notification.Wpf package, which no registry serves; only the members
// this project calls.

namespace Notification.Core;

/// <summary>The kind of a toast; it picks the toast's background colour.</summary>
public enum NotificationType
{
    None,
    Information,
    Success,
    Warning,
    Error,
}
