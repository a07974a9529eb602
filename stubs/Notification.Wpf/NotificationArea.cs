// A small replacement for the Notification.Wpf package, which no registry serves; only the members
// this project calls.

using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
using Notification.Core;

namespace Notification.Wpf.Controls;

/// <summary>
/// A place in a window where toasts stack up, bottom right. While loaded it can be found by its
/// Name (x:Name in XAML), which is the area name given to <see cref="NotificationManager.Show"/>.
/// A toast leaves after its time or when clicked.
/// </summary>
public class NotificationArea : ItemsControl
{
    private static readonly List<NotificationArea> LoadedAreas = [];

    public NotificationArea()
    {
        HorizontalAlignment = HorizontalAlignment.Right;
        VerticalAlignment = VerticalAlignment.Bottom;
        Focusable = false;
        Margin = new Thickness(8);
        Panel.SetZIndex(this, int.MaxValue);

        Loaded += (_, _) =>
        {
            if (!LoadedAreas.Contains(this))
            {
                LoadedAreas.Add(this);
            }
        };
        Unloaded += (_, _) => LoadedAreas.Remove(this);
    }

    /// <summary>Raised when the last toast has left.</summary>
    internal event EventHandler? Emptied;

    /// <summary>The loaded area with that name, the one in the active window first.</summary>
    internal static NotificationArea? Find(string areaName)
    {
        if (string.IsNullOrEmpty(areaName))
        {
            return null;
        }

        var named = LoadedAreas.Where(area => area.Name == areaName).ToList();
        return named.FirstOrDefault(area => Window.GetWindow(area)?.IsActive == true) ?? named.FirstOrDefault();
    }

    internal void Add(NotificationContent content, TimeSpan expirationTime)
    {
        var toast = CreateToast(content);
        Items.Add(toast);

        var timer = new DispatcherTimer { Interval = expirationTime };
        timer.Tick += (_, _) =>
        {
            timer.Stop();
            Remove(toast);
        };
        toast.MouseLeftButtonUp += (_, _) =>
        {
            timer.Stop();
            Remove(toast);
        };
        timer.Start();
    }

    private void Remove(UIElement toast)
    {
        Items.Remove(toast);
        if (Items.Count == 0)
        {
            Emptied?.Invoke(this, EventArgs.Empty);
        }
    }

    private static Border CreateToast(NotificationContent content)
    {
        var foreground = content.Foreground ?? Brushes.White;
        var text = new StackPanel { VerticalAlignment = VerticalAlignment.Center };
        if (!string.IsNullOrEmpty(content.Title))
        {
            text.Children.Add(new TextBlock
            {
                Text = content.Title,
                FontWeight = FontWeights.Bold,
                Foreground = foreground,
                TextWrapping = TextWrapping.Wrap,
            });
        }

        text.Children.Add(new TextBlock
        {
            Text = content.Message,
            Foreground = foreground,
            TextWrapping = TextWrapping.Wrap,
        });

        var row = new DockPanel();
        if (content.Icon is not null)
        {
            var icon = new ContentControl
            {
                Content = content.Icon,
                Foreground = foreground,
                Margin = new Thickness(0, 0, 10, 0),
                VerticalAlignment = VerticalAlignment.Center,
            };
            DockPanel.SetDock(icon, Dock.Left);
            row.Children.Add(icon);
        }

        row.Children.Add(text);

        return new Border
        {
            Background = BackgroundFor(content.Type),
            CornerRadius = new CornerRadius(4),
            Padding = new Thickness(12, 8, 12, 8),
            Margin = new Thickness(0, 4, 0, 0),
            Width = 340,
            Child = row,
        };
    }

    private static Brush BackgroundFor(NotificationType type) => type switch
    {
        NotificationType.Information => new SolidColorBrush(Color.FromRgb(0x1E, 0x6F, 0xC8)),
        NotificationType.Success => new SolidColorBrush(Color.FromRgb(0x2E, 0x8B, 0x3E)),
        NotificationType.Warning => new SolidColorBrush(Color.FromRgb(0xE0, 0x8A, 0x00)),
        NotificationType.Error => new SolidColorBrush(Color.FromRgb(0xC6, 0x28, 0x28)),
        _ => new SolidColorBrush(Color.FromRgb(0x44, 0x44, 0x44)),
    };
}
