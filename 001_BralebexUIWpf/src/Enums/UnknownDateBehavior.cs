namespace Bralebex.UI.Wpf.Enums;

/// <summary>
/// EnableUntilLoaded is first and so is the default value (0); these modes only cover the time
/// before the availability info is set.
/// </summary>
public enum UnknownDateBehavior
{
    /// <summary>
    /// Durring the period before an <see cref="AvailableDateInfo"/> is assigned to the DataContext of a <see cref="AvailableDateSelectionControl"/>, all calendar controls in <see cref="AvailableDateSelectionControl.Library"/> will be highlighted as enabled.
    /// </summary>
    EnableUntilLoaded,

    /// <summary>
    /// Durring the period before an <see cref="AvailableDateInfo"/> is assigned to the DataContext of a <see cref="AvailableDateSelectionControl"/>, all calendar controls in <see cref="AvailableDateSelectionControl.Library"/> will be highlighted as disabled.
    /// </summary>
    DisableUntilLoaded
}
