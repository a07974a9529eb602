/*
 * Declares four horizontal alignment values: Left, Center, Right and Stretch.
 */
namespace Bralebex.UI.Wpf.Models;

public enum ColumnHorizontalAlignment { Left, Center, Right, Stretch }
