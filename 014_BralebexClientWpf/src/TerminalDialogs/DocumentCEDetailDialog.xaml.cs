/*
 * Runs a document detail view model as the dialog's data context, passing it the optional document
 * ids and a reference back to this window. The window starts the view model's async initialization
 * on Loaded, disposes it asynchronously on Closed, and closes itself when the view model raises
 * RequestClose. A grid preview handler selects the row under a clicked cell button, so the grid's
 * selection already points at that row when the button acts.
 */
using Bralebex.Client.Wpf.ViewModels;
using Bralebex.UI.Interfaces;
using Bralebex.UI.Wpf.Components;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;

namespace Bralebex.Client.Wpf.TerminalDialogs;

/// <summary>
/// Interaction logic for DocumentCEDetailDialog.xaml
/// </summary>
public partial class DocumentCEDetailDialog : TerminalDialog
{
    private readonly DocumentCEDetailViewModel _viewModel;

    public DocumentCEDetailDialog(Guid? documentId = null, Guid? fromDocumentId = null)
    {
        InitializeComponent();

        _viewModel = new DocumentCEDetailViewModel(documentId, fromDocumentId)
        {
            Window = this,
        };

        DataContext = _viewModel;

        _viewModel.RequestClose += ViewModel_RequestClose;

        Loaded += DocumentRMDetailDialog_Loaded;
        Closed += DocumentRMDetailDialog_Closed;
    }

    /// <summary>
    /// The view model is initialized only if it implements IAsyncInitializable; async void lets the
    /// UI keep running while this is awaited.
    /// </summary>
    private async void DocumentRMDetailDialog_Loaded(object sender, RoutedEventArgs e)
    {
        if (_viewModel is IAsyncInitializable async)
        {
            await async.EnsureInitializedAsync();
        }
    }

    /// <summary>
    /// The handler returns at the first unfinished await, so disposal may complete after the Closed
    /// event has returned.
    /// </summary>
    private async void DocumentRMDetailDialog_Closed(object sender, EventArgs e)
    {
        if (_viewModel is IAsyncDisposable disposable)
        {
            await disposable.DisposeAsync();
        }
    }

    private void ViewModel_RequestClose()
    {
        Close();
    }

    /// <summary>
    /// This tunneling preview handler runs before the button handles the press; clicks inside a row
    /// but outside a button are left to the grid's default selection.
    /// </summary>
    private void DataGrid_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
        if (e.OriginalSource is not DependencyObject originalSource)
            return;

        // Detectăm doar click-urile care încep într-un button din celule
        var button = FindAncestor<ButtonBase>(originalSource);
        if (button is null)
            return;

        var row = FindAncestor<DataGridRow>(originalSource);
        if (row is null)
            return;

        if (sender is not DataGrid dataGrid)
            return;

        // Selectăm rândul sursă DOAR pentru clicuri valide pe buton
        row.IsSelected = true;
        // Both SelectedItem and CurrentItem are set, so bindings to either one see the clicked
        // row's item.
        dataGrid.SelectedItem = row.Item;
        dataGrid.CurrentItem = row.Item;

        var cell = FindAncestor<DataGridCell>(originalSource);
        if (cell is not null)
        {
            // A cell position needs both the item and the column, so it is skipped when the click
            // is not inside a cell.
            dataGrid.CurrentCell = new DataGridCellInfo(row.Item, cell.Column);
        }

        // Păstrăm focusul pray pentru command binding
        if (!button.IsKeyboardFocusWithin)
        {
            button.Focus();
        }
    }

    /// <summary>
    /// Returns the nearest match, including the start element itself, or null once the root is
    /// passed; the logical parent is used only when there is no visual parent.
    /// </summary>
    private static T? FindAncestor<T>(DependencyObject? current)
        where T : DependencyObject
    {
        while (current is not null)
        {
            if (current is T match)
                return match;

            current = VisualTreeHelper.GetParent(current)
                      ?? LogicalTreeHelper.GetParent(current);
        }

        return null;
    }
}
