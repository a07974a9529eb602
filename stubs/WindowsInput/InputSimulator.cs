// A small replacement for the WindowsInput package, which no registry serves; only the members this
// project calls.

namespace WindowsInput;

/// <summary>Sends simulated input to the foreground window through user32.</summary>
public class InputSimulator
{
    public KeyboardSimulator Keyboard { get; } = new();
}
