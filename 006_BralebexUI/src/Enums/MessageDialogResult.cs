/*
 * Answers a dialog returns; None is the zero value and names no button.
 */
namespace Bralebex.UI.Enums;

public enum MessageDialogResult
{
    None,
    OK,
    Cancel,
    Yes,
    No
}
