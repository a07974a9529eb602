/*
 * Loads the lookup lists and then the product, and copies each of the product's child lists into
 * an observable collection that the screen edits. Add and edit commands open a modal dialog on a
 * clone of the item. On OK, Put writes the dialog's result back into that collection. The entity's
 * own child lists are replaced from the collections only in SaveEntityAsync, just before the
 * service saves. Packagings and pack specifications may pick only among the product's units: its
 * main unit plus the ones listed in ProductUoms at the moment the dialog opens.
 */
using System.Collections.ObjectModel;
using CloneExtensions;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bralebex.Backoffice.UI.Views;
using Bralebex.Core.Entities;
using Bralebex.Core.Enums;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Util;
using Bralebex.DependencyInjection.Infrastructure;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// Creates or edits a product with its children: suppliers, units, bills of materials, handling
/// unit types, packagings and pack specifications go through their dialogs; egg sizes and stock
/// settings are shown and kept.
/// </summary>
public partial class ProductDetailVM : EntityDetailVM<Product>
{
    private readonly IProductService _service = ServiceLocator.GetRequiredService<IProductService>();
    private readonly IProductTypeService _productTypeService = ServiceLocator.GetRequiredService<IProductTypeService>();
    private readonly IUOMService _uomService = ServiceLocator.GetRequiredService<IUOMService>();
    private readonly IStockTrackingTypeService _stockTrackingTypeService = ServiceLocator.GetRequiredService<IStockTrackingTypeService>();

    [ObservableProperty]
    private List<ProductType> productTypes = [];

    [ObservableProperty]
    private List<UOM> uoms = [];

    [ObservableProperty]
    private List<StockTrackingType> stockTrackingTypes = [];

    /// <summary>
    /// Working copies of the entity's child lists, filled once after loading and written back to
    /// the entity only when it is saved.
    /// </summary>
    public ObservableCollection<ProductSupplier> ProductSuppliers { get; } = [];

    public ObservableCollection<ProductUom> ProductUoms { get; } = [];

    public ObservableCollection<BOM> BOMs { get; } = [];

    public ObservableCollection<ProductHandlingUnitTypeMapping> ProductHandlingUnitTypeMappings { get; } = [];

    public ObservableCollection<ProductPackaging> ProductPackagings { get; } = [];

    public ObservableCollection<PackSpecProduct> PackSpecProducts { get; } = [];

    public ProductDetailVM(Guid? productId = null)
    {
        // Started without being awaited, so the lists fill in after the constructor returns.
        _ = InitializeAsync(productId);
    }

    private async Task InitializeAsync(Guid? productId)
    {
        try
        {
            ProductTypes = await _productTypeService.GetAllAsync();
            Uoms = await _uomService.GetAllAsync();
            StockTrackingTypes = await _stockTrackingTypeService.GetAllAsync();
        }
        catch (Exception ex)
        {
            // A failed lookup load is shown but not rethrown, so the product still loads, with
            // empty pick lists.
            _messageDialogService.ShowError(ex.Message, "Erro ao carregar");
        }

        // The child collections are filled only after LoadAsync, from whatever Entity holds then.
        await LoadAsync(productId);
        Fill(ProductSuppliers, Entity.ProductSuppliers);
        Fill(ProductUoms, Entity.ProductUoms);
        Fill(BOMs, Entity.BOMs);
        Fill(ProductHandlingUnitTypeMappings, Entity.ProductHandlingUnitTypeMappings);
        Fill(ProductPackagings, Entity.ProductPackagings);
        Fill(PackSpecProducts, Entity.PackSpecProducts);
    }

    private static void Fill<T>(ObservableCollection<T> target, List<T>? source)
    {
        // A null list adds nothing. Fill appends and does not clear, so it relies on running once
        // per collection.
        foreach (var item in source ?? [])
            target.Add(item);
    }

    /// <summary>
    /// Puts the edited item in the old one's place, or adds it when there was none.
    /// </summary>
    private static void Put<T>(ObservableCollection<T> items, T? old, T edited) where T : class
    {
        // IndexOf finds the original by equality. A new item (old is null), or an original no
        // longer in the list, gets -1 and is appended. For example, editing the item at index 2
        // replaces index 2 in place.
        var index = old is null ? -1 : items.IndexOf(old);
        if (index < 0)
            items.Add(edited);
        else
            items[index] = edited;
    }

    /// <summary>
    /// The product's own unit and its other units, the ones its packagings and pack
    /// specifications may use.
    /// </summary>
    private List<UOM> ProductUnits() => Uoms.Where(u => u.Id == Entity.UOMId || ProductUoms.Any(p => p.UOMId == u.Id)).ToList();

    // Each Edit command edits a copy of the item in its dialog; without an item it adds a new one.

    [RelayCommand]
    public void EditProductSupplier(ProductSupplier? item)
    {
        // The clone keeps the listed item unchanged if the dialog is cancelled.
        var dialog = new ProductSupplierDetailDialog(Entity, item?.GetClone()) { Owner = Window };
        if (dialog.ShowDialog() == true && dialog.Result is not null)
            Put(ProductSuppliers, item, dialog.Result);
    }

    [RelayCommand]
    public void AddProductUoms()
    {
        // Units already on the product are excluded so they cannot be picked twice. Every
        // ProductUom here needs a UOMId, or reading Value throws.
        var window = new ProductUomMultiSelectWindow(new UomFilter { IsActive = true, UomType = UomType.Product, ExcludedIds = [.. ProductUoms.Select(p => p.UOMId!.Value)] }) { Owner = Window };
        if (window.ShowDialog() != true || window.Result is null)
            return;

        // Each picked unit starts with a conversion factor of 1, which the user edits afterwards.
        foreach (var uom in window.Result)
            ProductUoms.Add(new ProductUom { UOMId = uom.Id, UOM = uom, ToBaseFactor = 1 });
    }

    [RelayCommand]
    public void EditBOM(BOM? item)
    {
        var dialog = new BOMDetailDialog(item?.GetClone()) { Owner = Window };
        if (dialog.ShowDialog() == true && dialog.Result is not null)
            Put(BOMs, item, dialog.Result);
    }

    [RelayCommand]
    public void EditProductHandlingUnitTypeMapping(ProductHandlingUnitTypeMapping? item)
    {
        var dialog = new ProductHandlingUnitTypeMappingDetailDialog(item?.GetClone()) { Owner = Window };
        if (dialog.ShowDialog() == true && dialog.Result is not null)
            Put(ProductHandlingUnitTypeMappings, item, dialog.Result);
    }

    [RelayCommand]
    public void EditProductPackaging(ProductPackaging? item)
    {
        // Computed now, so units added in this session but not yet saved are offered.
        var units = ProductUnits();
        var copy = item?.GetClone();
        // The dialog picks the unit among the product's units, so the copy takes the same row.
        if (copy is not null)
            copy.UOM = units.FirstOrDefault(u => u.Id == copy.UOMId);

        // If the packaging's unit is no longer among the product's units, the copy's UOM is null.
        var dialog = new ProductPackagingDetailDialog(units, copy) { Owner = Window };
        if (dialog.ShowDialog() == true && dialog.Result is not null)
            Put(ProductPackagings, item, dialog.Result);
    }

    [RelayCommand]
    public void EditPackSpecProduct(PackSpecProduct? item)
    {
        var dialog = new PackSpecProductDetailDialog(ProductUnits(), item?.GetClone()) { Owner = Window };
        if (dialog.ShowDialog() == true && dialog.Result is not null)
            Put(PackSpecProducts, item, dialog.Result);
    }

    /// <summary>
    /// Takes the item out of whichever of the product's lists holds it.
    /// </summary>
    [RelayCommand]
    public void RemoveChild(object? item)
    {
        if (item is null)
            return;

        // Through the non-generic IList, an item of another type is ignored rather than throwing.
        // The first equal entry is removed from each list that holds one.
        foreach (System.Collections.IList list in new System.Collections.IList[] { ProductSuppliers, ProductUoms, BOMs, ProductHandlingUnitTypeMappings, ProductPackagings, PackSpecProducts })
            list.Remove(item);
    }

    public event Action? RequestClose;

    /// <summary>
    /// The saved flag is not passed on; listeners learn only that the window should close.
    /// </summary>
    protected override void Close(bool saved) => RequestClose?.Invoke();

    /// <summary>
    /// EditIncludes loads the child lists that InitializeAsync copies into the collections.
    /// </summary>
    protected override async Task<Product?> FindAsync(Guid id) => await _service.FindByIdAsync(id, ProductUtil.EditIncludes);

    protected override Task<Guid> SaveEntityAsync(Product entity)
    {
        // New lists are built, so later edits to the collections do not reach the saved entity's
        // lists.
        entity.ProductSuppliers = [.. ProductSuppliers];
        entity.ProductUoms = [.. ProductUoms];
        entity.BOMs = [.. BOMs];
        entity.ProductHandlingUnitTypeMappings = [.. ProductHandlingUnitTypeMappings];
        entity.ProductPackagings = [.. ProductPackagings];
        entity.PackSpecProducts = [.. PackSpecProducts];
        return _service.SaveAsync(entity);
    }
}
