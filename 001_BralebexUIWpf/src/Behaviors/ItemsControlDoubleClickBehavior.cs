/*
 * Attaching a command to an ItemsControl subscribes to its MouseDoubleClick; on a double-click the
 * handler ignores clicks inside any button, finds the item container holding the clicked element,
 * and runs the command with that container's DataContext if CanExecute allows it. Elements that
 * are not ItemsControls accept the value but get no handler.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using Microsoft.Xaml.Behaviors;

namespace Bralebex.UI.Wpf.Behaviors;

/// <summary>
/// Raises a command when an item container is double-clicked in an <see cref="ItemsControl" />.
/// Button clicks within an item are ignored so buttons can have normal click behavior.
/// </summary>
public static class ItemsControlDoubleClickBehavior
{
	public static readonly DependencyProperty CommandProperty =
		DependencyProperty.RegisterAttached(
			"Command",
			typeof(ICommand),
			typeof(ItemsControlDoubleClickBehavior),
			new PropertyMetadata(null, OnCommandChanged));

	public static void SetCommand(DependencyObject element, ICommand? value)
		=> element.SetValue(CommandProperty, value);

	public static ICommand? GetCommand(DependencyObject element)
		=> (ICommand?)element.GetValue(CommandProperty);

	private static void OnCommandChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
	{
		if (d is not ItemsControl itemsControl)
		{
			return;
		}

		// Removing the handler first keeps at most one subscription when the command is replaced,
		// and a null value leaves none.
		itemsControl.MouseDoubleClick -= ItemsControl_MouseDoubleClick;

		if (e.NewValue is ICommand)
		{
			itemsControl.MouseDoubleClick += ItemsControl_MouseDoubleClick;
		}
	}

	private static void ItemsControl_MouseDoubleClick(object sender, MouseButtonEventArgs e)
	{
		if (sender is not ItemsControl itemsControl ||
			e.OriginalSource is not DependencyObject source)
		{
			return;
		}

		// Leave command buttons inside the row/card content alone.
		if (FindAncestor<ButtonBase>(source, itemsControl) is not null)
		{
			return;
		}

		// Clicks outside every item container, such as empty space below the last item, yield null
		// and are ignored.
		if (ItemsControl.ContainerFromElement(itemsControl, source) is not FrameworkElement container)
		{
			return;
		}

		var command = GetCommand(itemsControl);

		object? parameter = container.DataContext;
		if (command?.CanExecute(parameter) == true)
		{
			command.Execute(parameter);
			// Only executed double-clicks are marked handled, so others keep routing.
			e.Handled = true;
		}
	}

	private static T? FindAncestor<T>(DependencyObject? current, DependencyObject? stopAt = null)
		where T : DependencyObject
	{
		// The walk stops at stopAt, so buttons that host the ItemsControl itself are never found.
		while (current is not null && current != stopAt)
		{
			if (current is T match)
			{
				return match;
			}

			current = GetParent(current);
		}

		return null;
	}

	/// <summary>
	/// Content elements such as a Run are not visuals and have no visual parent, so their logical
	/// parent is used instead.
	/// </summary>
	private static DependencyObject? GetParent(DependencyObject current)
		=> current is Visual or Visual3D
			? VisualTreeHelper.GetParent(current)
			: LogicalTreeHelper.GetParent(current);
}
