/*
 * Icon choices for a message dialog; None is the default in Show.
 */
namespace Bralebex.UI.Enums;

public enum MessageDialogIcon
{
    None,
    Information,
    Question,
    Warning,
    Error,
    Success
}
