/*
 * Hosts a document detail view model in a terminal dialog, creating it from two optional document
 * ids and giving it a reference back to this window. The view model is initialised asynchronously
 * once the window has loaded, if it supports that, and disposed asynchronously after the window
 * closes. The view model closes the dialog by raising RequestClose. A tunnelling mouse handler on
 * a data grid makes the clicked row selected and current before a button inside that row receives
 * the click.
 */
namespace Bralebex.Client.Wpf.TerminalDialogs;

using System;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using Bralebex.UI.Wpf.Components;
using Bralebex.Client.Wpf.ViewModels;
using Bralebex.UI.Interfaces;

/// <summary>
/// Dialog de detalhe de Documento utilizando a arquitetura MVVM.
/// </summary>
public partial class DocumentEXDetailDialog : TerminalDialog
{
    private readonly DocumentEXDetailViewModel _viewModel;
    
    public DocumentEXDetailDialog(Guid? documentId = null, Guid? fromDocumentId = null)
    {
        InitializeComponent();
        _viewModel = new(documentId, fromDocumentId) { Window = this };
        DataContext = _viewModel;
        
        _viewModel.RequestClose += ViewModel_RequestClose;
        Loaded += DocumentEXDetailDialog_Loaded;
        Closed += DocumentEXDetailDialog_Closed;
    }
    
    /// <summary>
    /// The handler is async void because it handles an event, so Loaded returns before
    /// initialisation finishes and the window does not wait for it.
    /// </summary>
    private async void DocumentEXDetailDialog_Loaded(object sender, RoutedEventArgs e)
    {
        if (_viewModel is IAsyncInitializable initializable)
            await initializable.EnsureInitializedAsync();
    }
    
    /// <summary>
    /// Closed has already fired when this runs, so disposal finishes after the window is gone and
    /// nothing waits for it.
    /// </summary>
    private async void DocumentEXDetailDialog_Closed(object sender, EventArgs e)
    {
        if (_viewModel is IAsyncDisposable disposable)
            await disposable.DisposeAsync();
    }
    
    private void ViewModel_RequestClose()
    {
        Close();
    }

    /// <summary>
    /// The preview event tunnels before the button handles the click, and e.Handled is never set,
    /// so the click still reaches the button. Nothing changes unless the original source lies
    /// inside both a button and a DataGridRow.
    /// </summary>
    private void DataGrid_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
    {
        if (e.OriginalSource is not DependencyObject originalSource)
            return;

        var button = FindAncestor<ButtonBase>(originalSource);
        if (button is null)
            return;

        var row = FindAncestor<System.Windows.Controls.DataGridRow>(originalSource);
        if (row is null)
            return;

        if (sender is not System.Windows.Controls.DataGrid dataGrid)
            return;

        // The row selection, SelectedItem and CurrentItem all point at the clicked row's item.
        row.IsSelected = true;
        dataGrid.SelectedItem = row.Item;
        dataGrid.CurrentItem = row.Item;

        var cell = FindAncestor<System.Windows.Controls.DataGridCell>(originalSource);
        // CurrentCell is updated only when the click landed inside a cell, using that cell's
        // column.
        if (cell is not null)
        {
            dataGrid.CurrentCell = new System.Windows.Controls.DataGridCellInfo(row.Item, cell.Column);
        }

        // Focus is moved only when it is not already inside the button, so focus within its
        // content stays where it is.
        if (!button.IsKeyboardFocusWithin)
        {
            button.Focus();
        }
    }

    /// <summary>
    /// The search starts at the given element itself, so a matching start element is returned. At
    /// each step it takes the visual parent and falls back to the logical parent when the visual
    /// one is null. It returns null once neither parent exists.
    /// </summary>
    private static T? FindAncestor<T>(DependencyObject? current) where T : DependencyObject
    {
        while (current is not null)
        {
            if (current is T typed)
                return typed;

            current = VisualTreeHelper.GetParent(current) ?? LogicalTreeHelper.GetParent(current);
        }

        return null;
    }
}
