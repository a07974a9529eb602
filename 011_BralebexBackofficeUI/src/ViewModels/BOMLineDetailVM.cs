using System.Windows;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bralebex.Client.Wpf.BackofficeWindows;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Util;
using Bralebex.DependencyInjection.Infrastructure;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// Edits one component line of a bill of materials: the product (not one already in the bill),
/// its quantity and unit.
/// </summary>
public partial class BOMLineDetailVM : EntityDialogVM<BOMLine>
{
    private readonly IProductService _productService = ServiceLocator.GetRequiredService<IProductService>();
    private readonly IUOMService _uomService = ServiceLocator.GetRequiredService<IUOMService>();
    private readonly List<Guid> _excludedProductIds;
    private List<UOM> _allUoms = [];

    [ObservableProperty]
    private List<UOM> uomOptions = [];

    public BOMLineDetailVM(List<Guid> excludedProductIds, BOMLine? bomLine = null) : base(bomLine)
    {
        _excludedProductIds = excludedProductIds;
        _ = InitializeAsync();
    }

    private async Task InitializeAsync()
    {
        _allUoms = await _uomService.GetAllAsync();
        RefreshUomOptions();
    }

    private void RefreshUomOptions()
    {
        var productUom = _allUoms.FirstOrDefault(u => u.Id == Entity.Product?.UOMId);
        UomOptions = productUom is null ? [] : _allUoms.Where(u => u.CategoryId == productUom.CategoryId).ToList();
    }

    [RelayCommand]
    public async Task ProductSearch()
    {
        var window = new ProductSearchWindow(new ProductFilter { IsActive = true, ExcludedIds = _excludedProductIds }) { Owner = Window };
        if (window.ShowDialog() != true || window.Result?.Id is not Guid productId)
            return;

        var product = await _productService.FindByIdAsync(productId, ProductUtil.MinimalIncludes);
        if (product is null)
            return;

        Entity.Product = product;
        Entity.ProductId = product.Id;
        RefreshUomOptions();
        Entity.UOM = UomOptions.FirstOrDefault(u => u.Id == product.UOMId);
        Entity.UOMId = Entity.UOM?.Id;
        OnPropertyChanged(nameof(Entity));
    }

    protected override string? Validate(BOMLine entity)
    {
        // The unit is picked by id; the line keeps the picked row, which its save and the bill's
        // list read.
        entity.UOM = UomOptions.FirstOrDefault(u => u.Id == entity.UOMId);
        if (entity.ProductId is null)
            return "Produto inválido ou vazio";
        if (entity.ProductQuantity <= 0)
            return "Quantidade inválida ou vazia";
        if (entity.UOM is null)
            return "Unidade inválida ou vazia";
        return null;
    }
}
