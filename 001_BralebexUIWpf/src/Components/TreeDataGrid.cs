/*
 * Shows a hierarchy in a read-only DataGrid by wrapping items from HierarchicalItemsSource in
 * TreeGridElement nodes. Child items come from the property named by ChildPropertyName, read
 * through reflection. The nodes go into a TreeGridModel whose FlatModel is the grid's ItemsSource.
 * Assigning a new source rebuilds everything, Add, Remove and Reset notifications from an
 * observable source update the model, and AutoExpandMode decides which nodes start expanded.
 */
using System.Collections;
using System.Windows;
using System.Windows.Controls;

namespace Bralebex.UI.Wpf.Components;

public class TreeDataGrid : DataGrid
{
    /// <summary>
    /// Defaults are AutoExpandMode None, no source, and an empty ChildPropertyName, which gives
    /// nodes no children.
    /// </summary>
    static TreeDataGrid()
    {
        AutoExpandModeProperty = DependencyProperty.Register(nameof(AutoExpandMode),
            typeof(AutoExpandMode),
            typeof(TreeDataGrid),
            new PropertyMetadata(AutoExpandMode.None));
        HierarchicalItemsSourceProperty = DependencyProperty.Register(nameof(HierarchicalItemsSource),
            typeof(IEnumerable),
            typeof(TreeDataGrid),
            new PropertyMetadata(null,
                OnHierarchicalItemsSourceChanged));
        ChildPropertyNameProperty = DependencyProperty.Register(nameof(ChildPropertyName),
            typeof(string),
            typeof(TreeDataGrid),
            new PropertyMetadata(string.Empty));
        DefaultStyleKeyProperty.OverrideMetadata(typeof(TreeDataGrid),
            new FrameworkPropertyMetadata(typeof(TreeDataGrid)));
    }
    
    public static readonly DependencyProperty AutoExpandModeProperty;
    public AutoExpandMode AutoExpandMode {
        get => (AutoExpandMode)GetValue(AutoExpandModeProperty);
        set => SetValue(AutoExpandModeProperty, value);
    }

    public static readonly DependencyProperty HierarchicalItemsSourceProperty;
    public IEnumerable HierarchicalItemsSource
    {
        get => (IEnumerable)GetValue(HierarchicalItemsSourceProperty);
        set => SetValue(HierarchicalItemsSourceProperty, value);
    }
    public static readonly DependencyProperty ChildPropertyNameProperty;
    public string ChildPropertyName
    {
        get => (string)GetValue(ChildPropertyNameProperty);
        set => SetValue(ChildPropertyNameProperty, value);
    }
    private readonly TreeGridModel _treeGridModel = new TreeGridModel();

    public TreeDataGrid()
    {
        CanUserAddRows = false;
        IsReadOnly = true;
        CanUserSortColumns = false;
        SelectionMode = DataGridSelectionMode.Single;
        SelectionUnit = DataGridSelectionUnit.FullRow;
        // Data reaches the grid through HierarchicalItemsSource, and ItemsSource is fixed here to
        // the model's FlatModel.
        ItemsSource = _treeGridModel.FlatModel;
    }

    private static void OnHierarchicalItemsSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is TreeDataGrid grid)
        {
            // Moving the CollectionChanged subscription from the old collection to the new one
            // stops a replaced collection from changing this grid. A source that does not raise
            // CollectionChanged is read only once, by RefreshTree.
            if (e.OldValue is System.Collections.Specialized.INotifyCollectionChanged oldCollection)
                oldCollection.CollectionChanged -= grid.HierarchicalItemsSource_CollectionChanged;

            if (e.NewValue is System.Collections.Specialized.INotifyCollectionChanged newCollection)
                newCollection.CollectionChanged += grid.HierarchicalItemsSource_CollectionChanged;

            grid.RefreshTree();
        }
    }

    private void HierarchicalItemsSource_CollectionChanged(object? sender,
        System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
        switch (e.Action)
        {
            case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
                if (e.NewItems != null)
                    foreach (var newItem in e.NewItems)
                    {
                        // Each added item becomes a root node, with its children built and
                        // expansion applied as in RefreshTree.
                        var node = CreateTreeGridElement(newItem, true);
                        _treeGridModel.Add(node);
                    }

                break;

            case System.Collections.Specialized.NotifyCollectionChangedAction.Remove:
                if (e.OldItems != null)
                    foreach (var oldItem in e.OldItems)
                    {
                        // Removal looks each item up by DataItem equality, and items with no
                        // matching element are skipped.
                        var itemToRemove = FindElementByDataItem(_treeGridModel, oldItem);
                        if (itemToRemove != null) _treeGridModel.Remove(itemToRemove);
                    }

                break;

            case System.Collections.Specialized.NotifyCollectionChangedAction.Reset:
                // Reset only clears the model and does not re-read the source, so the grid stays
                // empty until later Add notifications arrive. Replace and Move change nothing.
                _treeGridModel.Clear();
                break;

            case System.Collections.Specialized.NotifyCollectionChangedAction.Replace:
            case System.Collections.Specialized.NotifyCollectionChangedAction.Move:
            default:
                break;
        }
    }

    /// <summary>
    /// Does a linear search over what the model enumerates, using object.Equals on DataItem. The
    /// first match wins, and null means not found.
    /// </summary>
    private static TreeGridElement? FindElementByDataItem(IEnumerable<TreeGridElement> collection, object dataItem)
    {
        foreach (var node in collection)
        {
            if (Equals(node.DataItem, dataItem)) return node;
        }

        return null;
    }

    private void RefreshTree()
    {
        // Clearing first makes a rebuild replace the previous nodes instead of appending to them,
        // and a null source leaves the grid empty.
        _treeGridModel.Clear();
        if (HierarchicalItemsSource != null)
            foreach (var rootItem in HierarchicalItemsSource)
            {
                var root = CreateTreeGridElement(rootItem, true);
                _treeGridModel.Add(root);
            }
    }

    /// <summary>
    /// Items that already are TreeGridElement are used as they are, with no child lookup or
    /// expansion. Other items are wrapped, and when the named public property exists and returns an
    /// IEnumerable, each element is wrapped recursively as a non-root child. For example, with
    /// Roots, a root A whose child B has child C gives A expanded and B collapsed, and with All
    /// both are expanded. C, with an empty child collection, stays collapsed.
    /// </summary>
    private TreeGridElement CreateTreeGridElement(object item, bool isRoot = false)
    {
        if (item is TreeGridElement tn) return tn;

        var node = new TreeGridElement
        {
            DataItem = item
        };
        if (!string.IsNullOrEmpty(ChildPropertyName))
        {
            // Use reflection to find the child property using the property name
            var property = item.GetType().GetProperty(ChildPropertyName);
            if (property != null)
                if (property.GetValue(item) is IEnumerable childCollection)
                {
                    var anyChild = false;
                    foreach (var childItem in childCollection)
                    {
                        anyChild = true;
                        var childNode = CreateTreeGridElement(childItem);
                        node.Children.Add(childNode);
                    }

                    node.IsExpanded = false;
                    if (anyChild)
                    {
                        if (AutoExpandMode == AutoExpandMode.All)
                        {
                            node.IsExpanded = true;
                        }

                        if (AutoExpandMode == AutoExpandMode.Roots &&
                            isRoot)
                        {
                            node.IsExpanded = true;
                        }
                    }
                }
        }

        return node;
    }
}
