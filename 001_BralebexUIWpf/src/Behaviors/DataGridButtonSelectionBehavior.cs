/*
 * Lets a DataGrid select the row whose button was clicked. Setting the attached Enabled property
 * on a DataGrid adds or removes a preview left-button handler. That handler walks up the visual
 * tree from the click target to find the enclosing button, row and cell. Clicks that are not
 * inside both a button and a row are left to the grid's normal handling.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace Bralebex.UI.Wpf.Behaviors;

public static class DataGridButtonSelectionBehavior
{
    public static readonly DependencyProperty EnabledProperty = DependencyProperty.RegisterAttached(
        "Enabled",
        typeof(bool),
        typeof(DataGridButtonSelectionBehavior),
        new PropertyMetadata(false,
            OnEnabledChanged));

    public static bool GetEnabled(DependencyObject obj)
    {
        return (bool)obj.GetValue(EnabledProperty);
    }

    public static void SetEnabled(DependencyObject obj, bool value)
    {
        obj.SetValue(EnabledProperty,
            value);
    }

    private static void OnEnabledChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is not DataGrid dg)
        {
            return;
        }

        if ((bool)e.NewValue)
        {
            // Passing true for handledEventsToo makes the handler run even when an earlier handler
            // has already marked the event handled.
            dg.AddHandler(UIElement.PreviewMouseLeftButtonDownEvent,
                new System.Windows.Input.MouseButtonEventHandler(OnPreviewMouseLeftButtonDown),
                true);
        }
        else
        {
            // A new delegate to the same static method compares equal to the one that was added,
            // so this removes the earlier registration.
            dg.RemoveHandler(UIElement.PreviewMouseLeftButtonDownEvent,
                new System.Windows.Input.MouseButtonEventHandler(OnPreviewMouseLeftButtonDown));
        }
    }

    private static void OnPreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
    {
        if (sender is not DataGrid dg)
        {
            return;
        }

        if (e.OriginalSource is not DependencyObject origin)
        {
            return;
        }

        // Find clicked button
        var button = FindAncestor<ButtonBase>(origin);
        if (button == null)
        {
            return;
        }

        // Find clicked row
        var row = FindAncestor<DataGridRow>(origin);
        if (row == null)
        {
            return;
        }

        // Select the row (full row selection if cells are disabled)
        row.IsSelected = true;

        // SelectedItem and CurrentItem both take the row's item, and CurrentCell then fixes the
        // column only when the click landed inside a DataGridCell.
        dg.SelectedItem = row.Item;
        dg.CurrentItem = row.Item;

        var cell = FindAncestor<DataGridCell>(origin);
        if (cell != null)
        {
            dg.CurrentCell = new DataGridCellInfo(row.Item,
                cell.Column);
        }

        // Focus moves to the button after the selection, unless the button or one of its children
        // already has keyboard focus.
        if (!button.IsKeyboardFocusWithin)
        {
            button.Focus();
        }
    }

    /// <summary>
    /// Returns the start object itself if it is a T, otherwise its nearest visual ancestor of type
    /// T, or null once the top of the tree is passed.
    /// </summary>
    private static T? FindAncestor<T>(DependencyObject current) where T : DependencyObject
    {
        while (current != null)
        {
            if (current is T t)
            {
                return t;
            }

            current = VisualTreeHelper.GetParent(current);
        }

        return null;
    }
}
