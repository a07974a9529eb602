using System.Text;
using System.Windows;
using System.Windows.Input;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.UI.Wpf.Managers;

namespace Bralebex.UI.Wpf.Components;

/// <summary>
/// Base of the terminal windows. A barcode scanner types its code as keys ending with Enter:
/// characters that no control inside the window takes are gathered, and on Enter the gathered text
/// goes to ParseTextAsync. By default the text is raised on the terminal interface manager.
/// </summary>
public abstract class BaseTerminalWindow : ThemedWindow
{
    private readonly StringBuilder _inputBuffer = new();

    protected BaseTerminalWindow()
    {
        TextInput += BaseTerminalWindow_TextInput;
        KeyDown += BaseTerminalWindow_KeyDown;
    }

    protected virtual Task ParseTextAsync(string text)
    {
        return ServiceLocator.GetRequiredService<TerminalInterfaceManager>().RaiseInputAsync(text);
    }

    private void BaseTerminalWindow_TextInput(object sender, TextCompositionEventArgs e)
    {
        // Only text that reached the window unhandled is gathered, so typing into a text box is
        // left alone.
        foreach (var character in e.Text)
        {
            if (!char.IsControl(character))
            {
                _inputBuffer.Append(character);
            }
        }
    }

    private async void BaseTerminalWindow_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.Key != Key.Enter || _inputBuffer.Length == 0)
        {
            return;
        }

        var text = _inputBuffer.ToString();
        _inputBuffer.Clear();
        await ParseTextAsync(text);
    }
}
