/*
 * Arranges DataGrid row cells so that, with IsFullRow set and a valid FullRowColumnIndex, that one
 * cell spans the whole row while the others get zero width.
 */
using System.Windows;
using System.Windows.Controls;

namespace Bralebex.UI.Wpf.Components;

internal class CustomDataGridCellsPanel : DataGridCellsPanel {
  public bool IsFullRow;
  public int FullRowColumnIndex = -1;

  public CustomDataGridCellsPanel() { }

  static CustomDataGridCellsPanel() => FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(
    typeof(CustomDataGridCellsPanel),
    new FrameworkPropertyMetadata(typeof(CustomDataGridCellsPanel))
  );

  protected override Size ArrangeOverride(Size finalSize) {
    // An index of 3 with three cells is out of range, so the normal column layout is used instead.
    if (!IsFullRow || FullRowColumnIndex < 0 || FullRowColumnIndex >= InternalChildren.Count)
      return base.ArrangeOverride(finalSize);

    var i = 0;
    foreach (UIElement child in InternalChildren) {
      if (i == FullRowColumnIndex)
        child.Arrange(new Rect(0, 0, finalSize.Width, finalSize.Height));
      else
        child.Arrange(new Rect(0, 0, 0, finalSize.Height));
      i++;
    }
    return finalSize;
  }
}
