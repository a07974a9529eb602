/*
 * Shows toast notifications through a single Notification.Wpf NotificationManager. Each of the
 * five methods builds NotificationContent with the given title and message, white text, no icon
 * and its own notification type. It then passes that content and the area name to the manager.
 */
using Bralebex.Client.Interfaces;
using Notification.Wpf;
using System.Windows.Media;

namespace Bralebex.Client.Wpf.Managers
{
    public class WpfToastManager : IToastManager
    {
        /// <summary>
        /// Created with the object and shared by every method, so all toasts go through one
        /// manager.
        /// </summary>
        private readonly NotificationManager _notificationManager = new();

        public void Show(string message, string title = "", string area = "")
        {
            // This method uses NotificationType.None, while the other four each set a specific
            // type.
            var content = new NotificationContent
            {
                Title = title,
                Message = message,
                Type = Notification.Core.NotificationType.None,
                Icon = null,
                Foreground = new SolidColorBrush(Colors.White)
            };

            // The area string goes to the manager unchanged, and that includes the empty default.
            _notificationManager.Show(content, area);
        }

        public void ShowInformation(string message, string title = "", string area = "")
        {
            // Same as Show but with NotificationType.Information.
            var content = new NotificationContent
            {
                Title = title,
                Message = message,
                Type = Notification.Core.NotificationType.Information,
                Icon = null,
                Foreground = new SolidColorBrush(Colors.White)
            };

            _notificationManager.Show(content, area);
        }

        public void ShowSuccess(string message, string title = "", string area = "")
        {
            // Same content but with NotificationType.Success.
            var content = new NotificationContent
            {
                Title = title,
                Message = message,
                Type = Notification.Core.NotificationType.Success,
                Icon = null,
                Foreground = new SolidColorBrush(Colors.White)
            };

            _notificationManager.Show(content, area);
        }

        public void ShowWarning(string message, string title = "", string area = "")
        {
            // Same content but with NotificationType.Warning.
            var content = new NotificationContent
            {
                Title = title,
                Message = message,
                Type = Notification.Core.NotificationType.Warning,
                Icon = null,
                Foreground = new SolidColorBrush(Colors.White)
            };

            _notificationManager.Show(content, area);
        }

        public void ShowError(string message, string title = "", string area = "")
        {
            // Same content but with NotificationType.Error.
            var content = new NotificationContent
            {
                Title = title,
                Message = message,
                Type = Notification.Core.NotificationType.Error,
                Icon = null,
                Foreground = new SolidColorBrush(Colors.White)
            };

            _notificationManager.Show(content, area);
        }
    }
}
