/*
 * Keeps a TabControl's selection on a visible tab. With AutoSelectFirstVisible true, Loaded hooks
 * IsVisibleChanged on each generated TabItem. When a tab's visibility changes while the selected
 * tab is missing or not Visible, the first Visible tab is selected, or nothing if none is. The
 * generator's StatusChanged event is hooked so that containers created later are also hooked once
 * generation completes. Unloaded removes the per-tab handlers.
 */
using System.Windows;
using System.Windows.Controls;

namespace Bralebex.UI.Wpf.Behaviors;

public static class TabControlHelper
{
    #region Dependency properties
    public static readonly DependencyProperty AutoSelectFirstVisibleProperty =
        DependencyProperty.RegisterAttached("AutoSelectFirstVisible", typeof(bool), typeof(TabControlHelper),
            new PropertyMetadata(false, OnEnableChanged));
    #endregion

    #region Public properties
    public static bool GetAutoSelectFirstVisible(DependencyObject obj) => (bool)obj.GetValue(AutoSelectFirstVisibleProperty);
    public static void SetAutoSelectFirstVisible(DependencyObject obj, bool value) => obj.SetValue(AutoSelectFirstVisibleProperty, value);
    #endregion

    #region Private methods
    private static void OnEnableChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is not TabControl tabControl) return;

        if ((bool)e.NewValue)
        {
            tabControl.Loaded += TabControl_Loaded;
            tabControl.Unloaded += TabControl_Unloaded;
        }
        else
        {
            tabControl.Loaded -= TabControl_Loaded;
            tabControl.Unloaded -= TabControl_Unloaded;
        }
    }

    private static void TabControl_Loaded(object sender, RoutedEventArgs e)
    {
        var tabControl = (TabControl)sender;
        HookGenerator(tabControl);
        HookContainers(tabControl);
    }

    private static void TabControl_Unloaded(object sender, RoutedEventArgs e)
    {
        var tabControl = (TabControl)sender;
        tabControl.ItemContainerGenerator.StatusChanged -= (s, ev) => HookContainers(tabControl);

        UnhookContainers(tabControl);
    }

    private static void HookGenerator(TabControl tabControl)
    {
        tabControl.ItemContainerGenerator.StatusChanged += (s, ev) =>
        {
            // StatusChanged fires on every status transition. Only at ContainersGenerated does
            // ContainerFromItem return the new containers.
            if (tabControl.ItemContainerGenerator.Status == System.Windows.Controls.Primitives.GeneratorStatus.ContainersGenerated)
            {
                HookContainers(tabControl);
            }
        };
    }

    private static void HookContainers(TabControl tabControl)
    {
        foreach (var item in tabControl.Items)
        {
            // ContainerFromItem returns null for items whose container has not been generated yet.
            // Those items are skipped here and picked up after generation completes.
            if (tabControl.ItemContainerGenerator.ContainerFromItem(item) is TabItem tabItem)
            {
                // Removing before adding keeps at most one subscription per tab, even though this
                // runs on every Loaded and every completed generation. Removing a handler that was
                // never added does nothing.
                tabItem.IsVisibleChanged -= Tab_IsVisibleChanged;
                tabItem.IsVisibleChanged += Tab_IsVisibleChanged;
            }
        }
    }

    private static void UnhookContainers(TabControl tabControl)
    {
        foreach (var item in tabControl.Items)
        {
            if (tabControl.ItemContainerGenerator.ContainerFromItem(item) is TabItem tabItem)
            {
                tabItem.IsVisibleChanged -= Tab_IsVisibleChanged;
            }
        }
    }

    private static void Tab_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
        if (sender is not TabItem tab) return;
        // The owning TabControl is found from the container, so one static handler serves every
        // TabControl.
        if (ItemsControl.ItemsControlFromItemContainer(tab) is not TabControl tabControl) return;

        // Only act if the currently selected tab is missing or not visible
        if (tabControl.SelectedItem is { } selectedItem &&
            tabControl.ItemContainerGenerator.ContainerFromItem(selectedItem) is TabItem selected &&
            selected.Visibility == Visibility.Visible)
            return;

        SelectFirstVisible(tabControl);
    }

    private static void SelectFirstVisible(TabControl tabControl)
    {
        foreach (var item in tabControl.Items)
        {
            if (tabControl.ItemContainerGenerator.ContainerFromItem(item) is TabItem tab &&
                tab.Visibility == Visibility.Visible)
            {
                // Selecting by item works for TabItems declared directly as well as for data-bound
                // items. For example, with tabs A Collapsed, B Visible and C Visible, B is
                // selected.
                tabControl.SelectedItem = item;
                return;
            }
        }

        // An index of -1 clears the selection.
        tabControl.SelectedIndex = -1; // no visible tabs
    }
    #endregion
}
