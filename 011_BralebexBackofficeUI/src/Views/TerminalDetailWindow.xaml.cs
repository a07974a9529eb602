/*
 * Terminal detail window that keeps the tab control's selection on a visible tab. After Loaded
 * awaits the view model's initialization, it subscribes to the Visibility of each TabItem. It
 * reselects whenever nothing is selected or the current tab gets hidden, and the subscriptions are
 * removed on Closed.
 */
using Bralebex.Backoffice.UI.ViewModels;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace Bralebex.Backoffice.UI.Views
{
    /// <summary>
    /// Interaction logic for TerminalDetailWindow.xaml
    /// </summary>
    public partial class TerminalDetailWindow : Bralebex.UI.Wpf.Components.BackofficeWindow
    {
        private readonly TerminalDetailVM _viewModel;

        public TerminalDetailWindow(Guid? terminalId = null)
        {
            InitializeComponent();
            _viewModel = new TerminalDetailVM(terminalId)
            {
                Window = this
            };
            DataContext = _viewModel;

            Loaded += Window_Loaded;
            Closed += Window_Closed;

            _viewModel.RequestClose += _viewModel_RequestClose;
        }

        private void _viewModel_RequestClose()
        {
            Close();
        }

        /// <summary>
        /// Subscribing only after initialization means visibility changes made while the view model
        /// loads don't each trigger reselection. The single call afterwards settles the selection
        /// once.
        /// </summary>
        private async void Window_Loaded(object sender, RoutedEventArgs e)
        {
            await _viewModel.EnsureInitializedAsync();
            WatchTabVisibilityChanges();
            OnTabVisibilityChanged();
        }

        private void WatchTabVisibilityChanges()
        {
            // Only TabItem entries are watched; items of other types are skipped here and in
            // SelectFirstVisibleTab.
            foreach (var item in tabControl.Items)
            {
                if (item is TabItem tab)
                {
                    DependencyPropertyDescriptor
                        .FromProperty(TabItem.VisibilityProperty, typeof(TabItem))
                        .AddValueChanged(tab, Tab_VisibilityChanged);
                }
            }
        }

        /// <summary>
        /// The descriptor holds its handlers strongly, so they are removed when the window closes.
        /// </summary>
        private void Window_Closed(object? sender, EventArgs e)
        {
            foreach (var item in tabControl.Items)
            {
                if (item is TabItem tab)
                {
                    DependencyPropertyDescriptor
                        .FromProperty(TabItem.VisibilityProperty, typeof(TabItem))
                        .RemoveValueChanged(tab, Tab_VisibilityChanged);
                }
            }
        }

        private void Tab_VisibilityChanged(object? sender, EventArgs e) => OnTabVisibilityChanged();

        private void OnTabVisibilityChanged()
        {
            // if no tab is selected
            if (tabControl.SelectedItem == null)
            {
                SelectFirstVisibleTab();
                return;
            }

            // if currently selected tab got hidden
            var currentTab = tabControl.SelectedItem as TabItem;
            // A selected item that is not a TabItem has no Visibility to check, so the selection
            // is left as it is.
            if (currentTab == null)
                return;

            // Hidden and Collapsed both count as not visible. Example: tabs A, B and C are visible
            // with B selected; B becomes Collapsed, so A, the first visible tab in order, is
            // selected.
            if (currentTab.Visibility == Visibility.Visible)
                return;

            SelectFirstVisibleTab();
        }

        private void SelectFirstVisibleTab()
        {
            foreach (var item in tabControl.Items)
            {
                if (item is TabItem tab && tab.Visibility == Visibility.Visible)
                {
                    tabControl.SelectedItem = tab;
                    return;
                }
            }

            // With every tab hidden the selection is cleared. The next visibility change then
            // finds SelectedItem null and picks the first tab that is visible again.
            tabControl.SelectedIndex = -1; // none visible
        }

    }

}
