using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using Bralebex.UI.Wpf.Components;

namespace Bralebex.UI.Wpf.Dialogs;

/// <summary>
/// Touch keypad for numbers: the keys edit a copy of the text at the caret, and Result holds the
/// edited text once the dialog is confirmed.
/// </summary>
public partial class NumericKeypadDialog : ThemedWindow
{
    public NumericKeypadDialog(string? text, string? title)
    {
        InitializeComponent();

        Title = title ?? string.Empty;
        DecimalButton.Content = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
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
        if (sender is Button { Content: string key })
        {
            // Typing replaces the selection, as on a keyboard.
            ValueBox.SelectedText = key;
            ValueBox.CaretIndex = ValueBox.SelectionStart + ValueBox.SelectionLength;
        }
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

    private void Clear_Click(object sender, RoutedEventArgs e)
    {
        ValueBox.Clear();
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
