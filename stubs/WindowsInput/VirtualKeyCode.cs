// A small replacement for the WindowsInput package, which no registry serves; only the members this
// project calls.

namespace WindowsInput.Native;

/// <summary>Windows virtual-key codes (the values user32 expects).</summary>
public enum VirtualKeyCode : ushort
{
    RETURN = 0x0D,
}
