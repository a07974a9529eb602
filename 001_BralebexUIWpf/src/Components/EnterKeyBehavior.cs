/*
 * Declares three Enter key options: ExecuteIconClick, UpdateSource and None.
 */
namespace Bralebex.UI.Wpf.Components;

public enum EnterKeyBehavior
{
    ExecuteIconClick,
    UpdateSource,
    None
}
