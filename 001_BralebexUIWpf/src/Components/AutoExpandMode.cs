/*
 * Declares three expansion modes: None, Roots and All.
 */
namespace Bralebex.UI.Wpf.Components;

public enum AutoExpandMode
{
    None,
    Roots,
    All
}
