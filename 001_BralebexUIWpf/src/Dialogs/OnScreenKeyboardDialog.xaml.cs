using System.Windows;
using System.Windows.Controls;
using Bralebex.UI.Wpf.Components;

namespace Bralebex.UI.Wpf.Dialogs;

/// <summary>
/// Touch keyboard: the keys edit a copy of the text at the caret, and Result holds the edited
/// text once the dialog is confirmed. Letters are typed in lower case unless Shift is down.
/// </summary>
public partial class OnScreenKeyboardDialog : ThemedWindow
{
    private static readonly string[] KeyRows =
    [
        "1234567890",
        "QWERTYUIOP",
        "ASDFGHJKLÇ",
        "ZXCVBNM,.-"
    ];

    public OnScreenKeyboardDialog(string? text, string? title)
    {
        InitializeComponent();

        Title = title ?? string.Empty;
        foreach (var row in KeyRows)
        {
            var rowPanel = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Center };
            foreach (var key in row)
            {
                var button = new Button { Content = key.ToString() };
                button.Click += Key_Click;
                rowPanel.Children.Add(button);
            }

            KeysPanel.Children.Add(rowPanel);
        }

        ValueBox.Text = text ?? string.Empty;
        ValueBox.CaretIndex = ValueBox.Text.Length;
        Loaded += (_, _) => ValueBox.Focus();
    }

    /// <summary>
    /// Null until the dialog is confirmed.
    /// </summary>
    public string? Result { get; private set; }

    private void Key_Click(object sender, RoutedEventArgs e)
    {
        if (sender is not Button { Content: string key })
        {
            return;
        }

        // Typing replaces the selection, as on a keyboard.
        ValueBox.SelectedText = ShiftButton.IsChecked == true ? key : key.ToLowerInvariant();
        ValueBox.CaretIndex = ValueBox.SelectionStart + ValueBox.SelectionLength;
    }

    private void Backspace_Click(object sender, RoutedEventArgs e)
    {
        if (ValueBox.SelectionLength > 0)
        {
            ValueBox.SelectedText = string.Empty;
            return;
        }

        var caret = ValueBox.CaretIndex;
        if (caret > 0)
        {
            ValueBox.Text = ValueBox.Text.Remove(caret - 1, 1);
            ValueBox.CaretIndex = caret - 1;
        }
    }

    private void Ok_Click(object sender, RoutedEventArgs e)
    {
        Result = ValueBox.Text;
        DialogResult = true;
    }

    private void Cancel_Click(object sender, RoutedEventArgs e)
    {
        DialogResult = false;
    }
}
