// A small replacement for the Notification.Wpf package, which no registry serves; only the members
// this project calls.

using System.Windows;
using System.Windows.Threading;
using Notification.Wpf.Controls;

namespace Notification.Wpf;

/// <summary>
/// Shows toasts. A toast goes to the loaded <see cref="NotificationArea"/> whose Name is the area
/// name given (the one in the active window first); when there is none, it goes to a small toast
/// window at the bottom right of the screen's work area.
/// </summary>
public class NotificationManager
{
    private static readonly TimeSpan ExpirationTime = TimeSpan.FromSeconds(5);

    private Window? _toastWindow;
    private NotificationArea? _toastWindowArea;

    public void Show(NotificationContent content, string areaName = "")
    {
        var dispatcher = Application.Current?.Dispatcher ?? Dispatcher.CurrentDispatcher;
        if (!dispatcher.CheckAccess())
        {
            dispatcher.BeginInvoke(() => Show(content, areaName));
            return;
        }

        var area = NotificationArea.Find(areaName) ?? GetToastWindowArea();
        area.Add(content, ExpirationTime);
    }

    private NotificationArea GetToastWindowArea()
    {
        if (_toastWindow is not null && _toastWindowArea is not null)
        {
            return _toastWindowArea;
        }

        _toastWindowArea = new NotificationArea();
        var workArea = SystemParameters.WorkArea;
        _toastWindow = new Window
        {
            WindowStyle = WindowStyle.None,
            AllowsTransparency = true,
            Background = null,
            ShowInTaskbar = false,
            ShowActivated = false,
            Topmost = true,
            ResizeMode = ResizeMode.NoResize,
            Width = 360,
            Height = workArea.Height,
            Left = workArea.Right - 360,
            Top = workArea.Top,
            Content = _toastWindowArea,
        };

        // The window closes with its last toast and is made anew for the next one.
        _toastWindowArea.Emptied += (_, _) =>
        {
            _toastWindow?.Close();
            _toastWindow = null;
            _toastWindowArea = null;
        };
        _toastWindow.Show();
        return _toastWindowArea;
    }
}
