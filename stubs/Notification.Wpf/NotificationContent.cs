// A small replacement for the Notification.Wpf package, which no registry serves; only the members
// this project calls.

using System.Windows.Media;
using Notification.Core;

namespace Notification.Wpf;

/// <summary>What one toast shows.</summary>
public class NotificationContent
{
    public string? Title { get; set; }

    public string? Message { get; set; }

    public NotificationType Type { get; set; }

    /// <summary>Shown left of the text when set (any content: an image, a glyph, a string).</summary>
    public object? Icon { get; set; }

    /// <summary>Text colour; white when not set.</summary>
    public Brush? Foreground { get; set; }
}
