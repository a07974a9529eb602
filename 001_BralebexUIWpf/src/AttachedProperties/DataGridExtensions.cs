/*
 * Lets a bound collection of DataGridColumnModel drive a DataGrid's columns. Setting
 * BindableColumns clears the grid and adds the column that each model's CreateColumn returns. If
 * the collection raises CollectionChanged, all columns are rebuilt from scratch rather than
 * patched. The handler subscribed to the collection is stored in a private attached property on
 * the grid, so that same delegate can be removed when the collection is replaced. IsRequired is a
 * separate boolean flag that defaults to false.
 */
using System.Windows;
using System.Windows.Controls;
using System.Collections;
using System.Collections.Specialized;
using Bralebex.UI.Wpf.Models;

namespace Bralebex.UI.Wpf.AttachedProperties;

public static class DataGridExtensions
{
    public static readonly DependencyProperty IsRequiredProperty =
        DependencyProperty.RegisterAttached("IsRequired", typeof(bool), typeof(DataGridExtensions), new PropertyMetadata(false));

    public static readonly DependencyProperty BindableColumnsProperty =
        DependencyProperty.RegisterAttached(
            "BindableColumns",
            typeof(IEnumerable<DataGridColumnModel>),
            typeof(DataGridExtensions),
            new PropertyMetadata(null, OnBindableColumnsChanged));

    /// <summary>
    /// Holds the exact delegate subscribed to the grid's current collection. A lambda can be
    /// unsubscribed only with the same reference, so the grid keeps it here.
    /// </summary>
    private static readonly DependencyProperty BindableColumnsChangedHandlerProperty =
        DependencyProperty.RegisterAttached(
            "BindableColumnsChangedHandler",
            typeof(NotifyCollectionChangedEventHandler),
            typeof(DataGridExtensions));

    public static void SetIsRequired(DependencyObject obj, bool value) => obj.SetValue(IsRequiredProperty, value);

    public static bool GetIsRequired(DependencyObject obj) => (bool)obj.GetValue(IsRequiredProperty);

    [AttachedPropertyBrowsableForType(typeof(DataGrid))]
    public static void SetBindableColumns(DataGrid grid, IEnumerable<DataGridColumnModel>? value)
        => grid.SetValue(BindableColumnsProperty, value);

    [AttachedPropertyBrowsableForType(typeof(DataGrid))]
    public static IEnumerable<DataGridColumnModel>? GetBindableColumns(DataGrid grid)
        => (IEnumerable<DataGridColumnModel>?)grid.GetValue(BindableColumnsProperty);

    private static void SetBindableColumnsChangedHandler(DependencyObject obj, NotifyCollectionChangedEventHandler? value)
        => obj.SetValue(BindableColumnsChangedHandlerProperty, value);

    private static NotifyCollectionChangedEventHandler? GetBindableColumnsChangedHandler(DependencyObject obj)
        => (NotifyCollectionChangedEventHandler?)obj.GetValue(BindableColumnsChangedHandlerProperty);

    private static void OnBindableColumnsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is not DataGrid grid) return;

        // Detach old handler
        if (e.OldValue is INotifyCollectionChanged oldCollection)
        {
            // At this point the stored handler still belongs to the old collection, because it is
            // overwritten only after the old one is detached.
            var oldHandler = GetBindableColumnsChangedHandler(grid);
            if (oldHandler is not null)
                oldCollection.CollectionChanged -= oldHandler;
        }

        // Attach new handler
        if (e.NewValue is INotifyCollectionChanged newCollection)
        {
            // The lambda captures the grid. Any kind of change, whether add, remove, move or
            // reset, triggers a full rebuild.
            NotifyCollectionChangedEventHandler newHandler = (_, _) => RebuildColumns(grid);
            newCollection.CollectionChanged += newHandler;
            SetBindableColumnsChangedHandler(grid, newHandler);
        }
        else
        {
            // If no collection, ensure no leftover handler
            SetBindableColumnsChangedHandler(grid, null);
        }

        // Runs on every property change, including for collections that do not notify, such as an
        // array. Those are built once and never watched afterwards.
        RebuildColumns(grid);
    }

    private static void RebuildColumns(DataGrid grid)
    {
        // Clearing first means a null or empty collection leaves the grid with no columns at all.
        grid.Columns.Clear();

        var columns = GetBindableColumns(grid);
        if (columns is null)
            return;

        foreach (var columnModel in columns)
        {
            grid.Columns.Add(columnModel.CreateColumn());
        }
    }
}
