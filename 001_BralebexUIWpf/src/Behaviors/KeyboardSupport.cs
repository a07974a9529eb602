/*
 * Turns a TextBox into a touch-style input field. Enabling IsKeyboardEnabled makes the box
 * read-only and intercepts mouse presses on it. A press opens a numeric keypad dialog if the box's
 * InputScope includes Digits, and otherwise an on-screen keyboard dialog, either way titled from
 * the Title property. When a dialog is confirmed, its result replaces the text, the Text binding
 * is pushed to its source, and Command runs with CommandParameter if it can execute. The keyboard
 * path then also simulates a Return key press.
 */
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using Bralebex.UI.Wpf.Dialogs;
using WindowsInput;
using WindowsInput.Native;

namespace Bralebex.UI.Wpf.Behaviors;

public static class KeyboardSupport
{
    #region Dependency properties
    public static readonly DependencyProperty CommandProperty =
        DependencyProperty.RegisterAttached("Command", typeof(ICommand), typeof(KeyboardSupport));

    public static readonly DependencyProperty CommandParameterProperty =
        DependencyProperty.RegisterAttached("CommandParameter", typeof(object), typeof(KeyboardSupport));

    public static readonly DependencyProperty TitleProperty =
        DependencyProperty.RegisterAttached("Title", typeof(string), typeof(KeyboardSupport), new PropertyMetadata(string.Empty));

    public static readonly DependencyProperty IsKeyboardEnabledProperty =
        DependencyProperty.RegisterAttached("IsKeyboardEnabled", typeof(bool), typeof(KeyboardSupport),
            new PropertyMetadata(false, OnIsKeyboardEnabledChanged));
    #endregion

    #region Public properties
    public static ICommand? GetCommand(DependencyObject obj)
    {
        return (ICommand?)obj.GetValue(CommandProperty);
    }

    public static void SetCommand(DependencyObject obj, ICommand? value)
    {
        obj.SetValue(CommandProperty, value);
    }

    public static object? GetCommandParameter(DependencyObject obj)
    {
        return obj.GetValue(CommandParameterProperty);
    }

    public static void SetCommandParameter(DependencyObject obj, object? value)
    {
        obj.SetValue(CommandParameterProperty, value);
    }

    public static string? GetTitle(DependencyObject obj)
    {
        return (string?)obj.GetValue(TitleProperty);
    }

    public static void SetTitle(DependencyObject obj, string? value)
    {
        obj.SetValue(TitleProperty, value);
    }
    public static bool GetIsKeyboardEnabled(DependencyObject obj)
    {
        return (bool)obj.GetValue(IsKeyboardEnabledProperty);
    }

    public static void SetIsKeyboardEnabled(DependencyObject obj, bool value)
    {
        obj.SetValue(IsKeyboardEnabledProperty, value);
    }
    #endregion

    #region Private methods
    private static void ExecuteCommand(TextBox textBox)
    {
        // Text's default UpdateSourceTrigger is LostFocus, so text set in code would not reach the
        // source while focus stays. Pushing it first lets the command see the new value.
        textBox.GetBindingExpression(TextBox.TextProperty)?.UpdateSource();

        ICommand? command = GetCommand(textBox);
        if (command is null)
            return;

        object? parameter = GetCommandParameter(textBox);
        if (command.CanExecute(parameter))
            command.Execute(parameter);
    }

    private static void OnIsKeyboardEnabledChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is TextBox tb)
        {
            if ((bool)e.NewValue)
            {
                tb.IsReadOnly = true;
                // Subscribing on the tunnelling preview event means this handler sees the press
                // before the TextBox's own mouse handling does.
                tb.PreviewMouseDown += TextBox_MouseDown;
            }
            else
            {
                tb.PreviewMouseDown -= TextBox_MouseDown;
            }
        }
    }

    private static void TextBox_MouseDown(object sender, MouseButtonEventArgs e)
    {
        if (sender is not TextBox textBox)
            return;

        // Ignore clicks on button
        if (e.OriginalSource is DependencyObject originalSource && FindAncestor<Button>(originalSource) is not null)
            return;

        // Marking the event handled stops the press from reaching the TextBox's normal caret and
        // selection handling.
        e.Handled = true;
        // A TextBox whose InputScope names include Digits gets the keypad. A null InputScope, or
        // one without Digits, gives false, so the full keyboard opens.
        bool isDigitsInput = textBox.InputScope?.Names is IList names && names.Cast<InputScopeName>().Any(n => n.NameValue == InputScopeNameValue.Digits);

        // Deferring the call lets the current mouse event finish before a modal ShowDialog loop
        // starts.
        Application.Current.Dispatcher.BeginInvoke((Action)(() =>
        {
            if (isDigitsInput)
            {
                ShowNumericKeypad(textBox);
            }
            else
            {
                ShowOnScreenKeyboard(textBox);
            }
            textBox.Focusable = true;
        }), DispatcherPriority.Background);
    }

    private static void ShowNumericKeypad(TextBox textBox)
    {
        Window? owner = Window.GetWindow(textBox);
        NumericKeypadDialog keypad = new NumericKeypadDialog(textBox.Text, GetTitle(textBox)) { Owner = owner };
        if (keypad.ShowDialog() == true)
        {
            textBox.Text = keypad.Result;
            // Puts the caret after the last character. A null result gives index 0.
            textBox.CaretIndex = keypad.Result?.Length ?? 0;

            ExecuteCommand(textBox);
        }
        textBox.Focus();
    }

    private static void ShowOnScreenKeyboard(TextBox textBox)
    {
        Window? owner = Window.GetWindow(textBox);
        OnScreenKeyboardDialog keyboard = new OnScreenKeyboardDialog(textBox.Text, GetTitle(textBox)) { Owner = owner };
        if (keyboard.ShowDialog() == true)
        {
            // Focus is taken before the simulated key so the Return press is delivered to this
            // TextBox.
            textBox.Focus();
            textBox.Text = keyboard.Result;
            textBox.CaretIndex = textBox.Text?.Length ?? 0;

            ExecuteCommand(textBox);
            // The command has already run. This is an additional real keystroke that key bindings
            // or handlers on the focused element will also receive.
            KeyboardSupport.SendKey(VirtualKeyCode.RETURN);
        }
        textBox.Focus();
    }

    private static void SendKey(VirtualKeyCode key)
    {
        InputSimulator simulator = new InputSimulator();
        simulator.Keyboard.KeyPress(key);
    }

    /// <summary>
    /// Walks the visual parents upward, starting with current itself, and returns the first T it
    /// finds. It returns null at the top of the tree.
    /// </summary>
    private static T? FindAncestor<T>(DependencyObject current) where T : DependencyObject
    {
        while (current is not null)
        {
            if (current is T target) return target;
            try
            {
                current = VisualTreeHelper.GetParent(current);
            }
            catch
            {
                current = null; // protection on logic trees and content models
            }
        }
        return null;
    }
    #endregion
}
