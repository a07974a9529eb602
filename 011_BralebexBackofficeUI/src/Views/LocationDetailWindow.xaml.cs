using Bralebex.Backoffice.UI.ViewModels;
using Bralebex.UI.Wpf.Components;
using System;
using System.Windows;
using System.Windows.Controls;

namespace Bralebex.Backoffice.UI.Views;

/// <summary>
/// Lógica de interacción para LocationDetailWindow.xaml
/// </summary>
public partial class LocationDetailWindow : BackofficeWindow
{
	private readonly LocationDetailVM _viewModel;

	/// <summary>
	/// A null id is passed to the view model unchanged. The view model's RequestClose closes this
	/// window.
	/// </summary>
	public LocationDetailWindow(Guid? id = null)
	{
		InitializeComponent();

		_viewModel = new LocationDetailVM(id) { Window = this };

		DataContext = _viewModel;

		_viewModel.RequestClose += Close;
		// Tab watching starts on Loaded, so visibility changes made before the window is shown do
		// not move the selection.
		Loaded += Window_Loaded;
		Closed += Window_Closed;
	}

	private void Window_Closed(object sender, EventArgs e)
	{
		var dpd = System.ComponentModel.DependencyPropertyDescriptor
				  .FromProperty(TabItem.VisibilityProperty, typeof(TabItem));
		foreach (var item in TabControl.Items)
		{
			if (item is TabItem tabItem)
				dpd.RemoveValueChanged(tabItem, TabItem_VisibilityChanged);
		}
	}

	private void TabItem_VisibilityChanged(object sender, EventArgs e)
	{
		OnTabVisibilityChanged();
	}

	private void Window_Loaded(object sender, RoutedEventArgs e)
	{
		// Observar cambios en la visibilidad de las TabItem
		WatchTabVisibilityChanges();
	}

	/// <summary>
	/// Only items that are TabItem instances are watched. Each call adds one more handler per tab,
	/// so it should run once.
	/// </summary>
	private void WatchTabVisibilityChanges()
	{
		foreach (var item in TabControl.Items)
		{
			if (item is TabItem tabItem)
			{
				// Usar PropertyDescriptor para observar el cambio
				var dpd = System.ComponentModel.DependencyPropertyDescriptor
						  .FromProperty(TabItem.VisibilityProperty, typeof(TabItem));

				// A change on any tab re-checks the current selection, not only the tab that
				// changed.
				dpd.AddValueChanged(tabItem, TabItem_VisibilityChanged);
			}
		}
	}

	/// <summary>
	/// Keeps the selection on a visible tab. A selected item that is not a TabItem is left as it
	/// is.
	/// </summary>
	private void OnTabVisibilityChanged()
	{
		// Si no hay ningún tab seleccionado
		if (TabControl.SelectedItem == null)
		{
			SelectFirstVisibleTab();
			return;
		}

		var selectedTab = TabControl.SelectedItem as TabItem;
		if (selectedTab == null) return;

		// Si el tab seleccionado no es visible, seleccionar el primero visible
		if (selectedTab.Visibility == Visibility.Visible) return;

		SelectFirstVisibleTab();
	}

	/// <summary>
	/// Tabs are scanned in item order, so the first visible tab in the XAML wins.
	/// </summary>
	private void SelectFirstVisibleTab()
	{
		foreach (var item in TabControl.Items)
		{
			if (item is TabItem tabItem && tabItem.Visibility == Visibility.Visible)
			{
				TabControl.SelectedItem = tabItem;
				return;
			}
		}

		// Si no hay ningún TabItem visible, dejar sin selección
		TabControl.SelectedIndex = -1;
	}
}
