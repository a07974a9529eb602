/*
 * Represents one node of a hierarchical stock tree shown in a DataGrid, with its own child nodes
 * and observable product, location, lot, HU, unit and quantity fields. Changes to the kind and to
 * the four name fields re-raise notifications for the computed label and font weight so bound rows
 * refresh; the other fields notify only themselves.
 */
using System.Collections.ObjectModel;
using System.Windows;
using CommunityToolkit.Mvvm.ComponentModel;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// Nodo del árbol jerárquico de <c>LIST_STOCK_LEVELS</c>: producto → ubicación → lote → HU (Fase 16).
/// </summary>
public partial class StockLevelTreeNode : ObservableObject
{
    /// <summary>
    /// Get-only and created once, so callers add to or clear this same collection instead of
    /// replacing it.
    /// </summary>
    public ObservableCollection<StockLevelTreeNode> Children { get; } = new();

    [ObservableProperty]
    private StockNodeKind _kind;

    /// <summary>
    /// Kind chooses both the label prefix and the weight; switching Product to Lot with LotCode
    /// "A1" shows "Lote: A1" in normal weight.
    /// </summary>
    partial void OnKindChanged(StockNodeKind value) => NotifyPresentationProperties();

    [ObservableProperty]
    private string _locationName = string.Empty;

    partial void OnLocationNameChanged(string value) => NotifyPresentationProperties();

    [ObservableProperty]
    private string _productName = string.Empty;

    partial void OnProductNameChanged(string value) => NotifyPresentationProperties();

    [ObservableProperty]
    private string _lotCode = string.Empty;

    partial void OnLotCodeChanged(string value) => NotifyPresentationProperties();

    [ObservableProperty]
    private string _huCode = string.Empty;

    partial void OnHuCodeChanged(string value) => NotifyPresentationProperties();

    [ObservableProperty]
    private string _uomName = string.Empty;

    [ObservableProperty]
    private int _itemCount;

    [ObservableProperty]
    private decimal _quantity;

    [ObservableProperty]
    private decimal _available;

    /// <summary>
    /// New nodes start expanded.
    /// </summary>
    [ObservableProperty]
    private bool _isExpanded = true;

    /// <summary>Texto mostrado en la columna de árbol del DataGrid.</summary>
    public string DisplayLabel => Kind switch
    {
        StockNodeKind.Product => ProductName ?? "",
        StockNodeKind.Location => $"Local: {LocationName}",
        StockNodeKind.Lot => $"Lote: {LotCode}",
        StockNodeKind.Hu => $"HU: {HuCode}",
        _ => string.Empty,
    };

    /// <summary>Producto en negrita; el resto normal (requisito visual).</summary>
    public FontWeight RowFontWeight =>
        Kind == StockNodeKind.Product ? FontWeights.SemiBold : FontWeights.Normal;

    private void NotifyPresentationProperties()
    {
        OnPropertyChanged(nameof(DisplayLabel));
        OnPropertyChanged(nameof(RowFontWeight));
    }
}
