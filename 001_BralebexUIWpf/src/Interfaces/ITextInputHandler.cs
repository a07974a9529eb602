using Bralebex.UI.Wpf.Models;

namespace Bralebex.UI.Wpf.Interfaces;

/// <summary>
/// Text input handler interface.
/// </summary>
public interface ITextInputHandler
{
    /// <summary>
    /// When implemented by callers, handles the entered text.
    /// </summary>
    /// <param name="text">Text from input handler, e.g. software keyboard.</param>
    Task HandleTextInputAsync(string text);
}
