/*
 * Holds the terminal window and its current scale, and forwards text input to a single async
 * callback. UpdateScale stores both factors before raising ScaleChanged, so handlers that read
 * ScaleX or ScaleY see the new values.
 */
using System.Windows;

namespace Bralebex.UI.Wpf.Managers;

public class TerminalInterfaceManager {
    public Window TerminalWindow { get; set; }
    public double ScaleX { get; private set; } = 1.0;
    public double ScaleY { get; private set; } = 1.0;
    public delegate void ScaleChangedEventHandler(Object sender, double scaleX, double scaleY);
    public event ScaleChangedEventHandler ScaleChanged;
    public Func<string, Task>? InputReceivedAsync;
    public void UpdateScale(double scaleX, double scaleY) {
        this.ScaleX = scaleX;
        this.ScaleY = scaleY;
        ScaleChanged?.Invoke(this, scaleX, scaleY);
    }

    public async Task RaiseInputAsync(string text) {
        // Null or empty text returns without calling the handler.
        if(string.IsNullOrEmpty(text)) {
            return;
        }

        var handler = InputReceivedAsync;
        if(handler is not null) {
            await handler(text);
        }
    }
}
