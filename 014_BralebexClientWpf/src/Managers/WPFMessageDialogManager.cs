/*
 * Bridges the UI layer's framework-neutral message dialog contract to WPF's MessageBox. Show maps
 * the requested button set and icon to their WPF equivalents, shows the box, and maps the clicked
 * result back to the neutral result type. Each mapping is a static switch that throws
 * ArgumentOutOfRangeException for any value it does not list.
 */
using System;
using System.Windows;
using Bralebex.UI.Enums;
using Bralebex.UI.Interfaces;

namespace Bralebex.Client.Wpf.Managers;

public class WpfMessageDialogManager : IMessageDialogService
{
    /// <summary>
    /// With the defaults, the box has an empty caption, a single OK button and no icon.
    /// </summary>
    public MessageDialogResult Show(
        string messageBoxText,
        string caption = "",
        MessageDialogButton button = MessageDialogButton.OK,
        MessageDialogIcon icon = MessageDialogIcon.None
    )
    {
        // Both argument conversions run before MessageBox.Show, so an unmapped button or icon
        // throws before any dialog appears.
        return ConvertToMessageDialogResult(
            MessageBox.Show(messageBoxText, caption, ConvertToMessageBoxButton(button), ConvertToMessageBoxImage(icon))
        );
    }

    /// <summary>
    /// Only these five results are translated; any other MessageBoxResult throws rather than
    /// reaching the caller.
    /// </summary>
    private static MessageDialogResult ConvertToMessageDialogResult(MessageBoxResult result)
    {
        return result switch
        {
            MessageBoxResult.None => MessageDialogResult.None,
            MessageBoxResult.OK => MessageDialogResult.OK,
            MessageBoxResult.Cancel => MessageDialogResult.Cancel,
            MessageBoxResult.Yes => MessageDialogResult.Yes,
            MessageBoxResult.No => MessageDialogResult.No,
            _ => throw new ArgumentOutOfRangeException(nameof(result), result, null)
        };
    }

    /// <summary>
    /// Each button set limits what the result can be; for example, YesNo can only produce Yes or No
    /// from the dialog.
    /// </summary>
    private static MessageBoxButton ConvertToMessageBoxButton(MessageDialogButton button)
    {
        return button switch
        {
            MessageDialogButton.OK => MessageBoxButton.OK,
            MessageDialogButton.OKCancel => MessageBoxButton.OKCancel,
            MessageDialogButton.YesNo => MessageBoxButton.YesNo,
            MessageDialogButton.YesNoCancel => MessageBoxButton.YesNoCancel,
            _ => throw new ArgumentOutOfRangeException(nameof(button), button, null)
        };
    }

    private static MessageBoxImage ConvertToMessageBoxImage(MessageDialogIcon icon)
    {
        // WPF has no success icon, so Success shows the Information icon.
        // Any value outside the enum throws instead of showing no icon.
        return icon switch
        {
            MessageDialogIcon.None => MessageBoxImage.None,
            MessageDialogIcon.Information => MessageBoxImage.Information,
            MessageDialogIcon.Question => MessageBoxImage.Question,
            MessageDialogIcon.Warning => MessageBoxImage.Warning,
            MessageDialogIcon.Error => MessageBoxImage.Error,
            MessageDialogIcon.Success => MessageBoxImage.Information,
            _ => throw new ArgumentOutOfRangeException(nameof(icon), icon, null)
        };
    }
}
