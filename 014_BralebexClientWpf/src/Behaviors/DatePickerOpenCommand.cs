/*
 * Lets XAML attach a command to a DatePicker that runs when a left press lands on a button inside
 * the picker, before the picker itself reacts. Setting the property hooks a preview mouse handler.
 * The handler walks up from the pressed element to find a button, runs the command with a new
 * context, and marks the press handled when the context asks to cancel.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using Bralebex.Client.Wpf.ViewModels;

namespace Bralebex.Client.Wpf.Behaviors;

/// <summary>
/// Attached command run when the user presses a DatePicker's calendar button. The command receives
/// an OpenPickerContext; when it sets Cancel, the press is swallowed and the calendar stays closed.
/// </summary>
public static class DatePickerOpenCommand
{
    public static readonly DependencyProperty CommandProperty = DependencyProperty.RegisterAttached(
        "Command",
        typeof(ICommand),
        typeof(DatePickerOpenCommand),
        new PropertyMetadata(null, OnCommandChanged));

    public static ICommand? GetCommand(DependencyObject obj) => (ICommand?)obj.GetValue(CommandProperty);

    public static void SetCommand(DependencyObject obj, ICommand? value) => obj.SetValue(CommandProperty, value);

    private static void OnCommandChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is not DatePicker datePicker)
        {
            return;
        }

        // Unhooking first keeps a single subscription when the command is replaced, and setting
        // the command to null leaves the picker unhooked.
        datePicker.PreviewMouseLeftButtonDown -= DatePicker_PreviewMouseLeftButtonDown;
        if (e.NewValue != null)
        {
            datePicker.PreviewMouseLeftButtonDown += DatePicker_PreviewMouseLeftButtonDown;
        }
    }

    /// <summary>
    /// The preview event tunnels down from the picker, so this runs before the button in the
    /// picker's template receives the press.
    /// </summary>
    private static void DatePicker_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
        var datePicker = (DatePicker)sender;
        var command = GetCommand(datePicker);
        if (command == null || !IsInsideButton(e.OriginalSource as DependencyObject, datePicker))
        {
            return;
        }

        var context = new OpenPickerContext();
        // When CanExecute is false the command is skipped, and the press is handled according to
        // the context's initial Cancel value.
        if (command.CanExecute(context))
        {
            command.Execute(context);
        }

        // A handled press never reaches the calendar button, so the popup does not open.
        e.Handled = context.Cancel;
    }

    private static bool IsInsideButton(DependencyObject? current, DatePicker datePicker)
    {
        // The walk stops at the picker itself, so only buttons inside it count; a press outside
        // any button returns false.
        while (current != null && current != datePicker)
        {
            if (current is ButtonBase)
            {
                return true;
            }

            // Content elements such as text runs are not Visuals, and VisualTreeHelper.GetParent
            // throws for them, so the logical parent is used there.
            current = current is Visual ? VisualTreeHelper.GetParent(current) : LogicalTreeHelper.GetParent(current);
        }

        return false;
    }
}
