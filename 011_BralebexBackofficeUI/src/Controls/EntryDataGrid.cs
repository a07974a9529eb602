using System.Windows.Controls;
using System.Windows.Input;

namespace Bralebex.Backoffice.UI.Controls;

/// <summary>
/// A data grid for typing document lines: Enter or Tab in the last cell of the last row asks the
/// window whether a new line may start (EndOfLineReachedAsync); when it answers true, the focus
/// moves to the first cell of the new last row.
/// </summary>
public class EntryDataGrid : DataGrid
{
    public event Func<Task<bool>>? EndOfLineReachedAsync;

    protected override async void OnPreviewKeyDown(KeyEventArgs e)
    {
        base.OnPreviewKeyDown(e);

        if (e.Handled || (e.Key != Key.Enter && e.Key != Key.Tab) || EndOfLineReachedAsync is null)
            return;

        if (CurrentColumn is null || Columns.Count == 0 || Items.Count == 0)
            return;

        var isLastColumn = CurrentColumn.DisplayIndex == Columns.Count - 1;
        var isLastRow = Items.IndexOf(CurrentItem) == Items.Count - 1;
        if (!isLastColumn || !isLastRow)
            return;

        e.Handled = true;
        CommitEdit(DataGridEditingUnit.Row, true);

        if (!await EndOfLineReachedAsync())
            return;

        var lastItem = Items[Items.Count - 1];
        CurrentCell = new DataGridCellInfo(lastItem, Columns.OrderBy(c => c.DisplayIndex).First());
        ScrollIntoView(lastItem);
        BeginEdit();
    }
}
