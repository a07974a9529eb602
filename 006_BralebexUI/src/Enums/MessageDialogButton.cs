/*
 * Button sets a message dialog can show, passed to IMessageDialogService.Show.
 */
namespace Bralebex.UI.Enums;

public enum MessageDialogButton
{
    OK,
    OKCancel,
    YesNo,
    YesNoCancel
}
