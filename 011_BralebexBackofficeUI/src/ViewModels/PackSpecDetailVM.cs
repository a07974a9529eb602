/*
 * Edits a pack specification through observable copies of its parts: one tickable row per
 * operation type, its levels and its products, all filled after the spec is loaded. Materials are
 * edited per selected level in a dialog that works on a clone. Products are chosen in a
 * multi-select window. The ticked operation types, levels and products are put back on the entity
 * only in SaveEntityAsync, before it is sent to the service.
 */
using System.Collections.ObjectModel;
using CloneExtensions;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bralebex.Backoffice.UI.Views;
using Bralebex.Core;
using Bralebex.Core.Entities;
using Bralebex.Core.Enums;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Util;
using Bralebex.DependencyInjection.Infrastructure;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// Creates or edits a pack specification: its handling unit type, the operations it applies to,
/// its levels with their materials, and its products.
/// </summary>
public partial class PackSpecDetailVM : EntityDetailVM<PackSpec>
{
    private readonly IPackSpecService _service = ServiceLocator.GetRequiredService<IPackSpecService>();
    private readonly IHandlingUnitTypeService _handlingUnitTypeService = ServiceLocator.GetRequiredService<IHandlingUnitTypeService>();
    private readonly IProductService _productService = ServiceLocator.GetRequiredService<IProductService>();

    [ObservableProperty]
    private List<HandlingUnitType> handlingUnitTypes = [];

    /// <summary>
    /// The level whose materials are shown; materials are edited on it.
    /// </summary>
    [ObservableProperty]
    private PackSpecLevel? selectedLevel;

    public ObservableCollection<SelectableItem<OperationTypeCode>> OperationTypes { get; } = [];

    public ObservableCollection<PackSpecLevel> Levels { get; } = [];

    public ObservableCollection<PackSpecProduct> Products { get; } = [];

    public PackSpecDetailVM(Guid? packSpecId = null)
    {
        _ = InitializeAsync(packSpecId);
    }

    private async Task InitializeAsync(Guid? packSpecId)
    {
        try
        {
            // A failure here is shown, and the spec is still loaded with an empty type list.
            HandlingUnitTypes = await _handlingUnitTypeService.GetAllAsync();
        }
        catch (Exception ex)
        {
            _messageDialogService.ShowError(ex.Message, "Erro ao carregar");
        }

        await LoadAsync(packSpecId);
        // Adds one row per OperationTypeCode value, ticked when the loaded spec already has that
        // code.
        foreach (var code in Enum.GetValues<OperationTypeCode>())
            OperationTypes.Add(new SelectableItem<OperationTypeCode>(code, Entity.PackSpecOperationTypes.Any(o => o.OperationTypeCode == code), true));
        // Levels are shown in LevelNumber order, whatever order they were loaded in.
        foreach (var level in Entity.PackSpecLevels.OrderBy(l => l.LevelNumber))
            Levels.Add(level);
        foreach (var product in Entity.PackSpecProducts)
            Products.Add(product);
    }

    [RelayCommand]
    public void AddLevel()
    {
        // The new level is numbered one past the count: with two levels shown, it gets 3. It
        // starts with an empty material list and becomes the selected level.
        var level = new PackSpecLevel { LevelNumber = Levels.Count + 1, PackSpecMaterials = [] };
        Levels.Add(level);
        SelectedLevel = level;
    }

    [RelayCommand]
    public void RemoveLevel(PackSpecLevel? level)
    {
        // Removing a level does not renumber the others.
        if (level is not null)
            Levels.Remove(level);
    }

    /// <summary>
    /// Edits a copy of the material in its dialog (a null material adds one to the selected level).
    /// </summary>
    [RelayCommand]
    public void EditMaterial(PackSpecMaterial? material)
    {
        if (SelectedLevel is null)
            return;

        // The dialog gets a clone, so cancelling it leaves the original material untouched.
        var window = new PackSpecMaterialDetailWindow(SelectedLevel, material?.GetClone()) { Owner = Window };
        if (window.ShowDialog() != true || window.Result is null)
            return;

        var materials = new List<PackSpecMaterial>(SelectedLevel.PackSpecMaterials ?? []);
        // A new material, or one not found in the list, is appended; a found one is replaced at
        // its position.
        var index = material is null ? -1 : materials.IndexOf(material);
        if (index < 0)
            materials.Add(window.Result);
        else
            materials[index] = window.Result;
        // A new list is assigned and SelectedLevel is raised again, so the view rereads the
        // level's materials.
        SelectedLevel.PackSpecMaterials = materials;
        OnPropertyChanged(nameof(SelectedLevel));
    }

    [RelayCommand]
    public void RemoveMaterial(PackSpecMaterial? material)
    {
        if (SelectedLevel is null || material is null)
            return;

        // Builds a new list without the material instead of changing the old one.
        SelectedLevel.PackSpecMaterials = (SelectedLevel.PackSpecMaterials ?? []).Where(m => m != material).ToList();
        OnPropertyChanged(nameof(SelectedLevel));
    }

    /// <summary>
    /// Ticks the pack specification's products: unticked ones leave it, newly ticked ones join it.
    /// </summary>
    [RelayCommand]
    public async Task SelectProducts()
    {
        // The window opens with the current products ticked.
        var window = new ProductMultiSelectWindow([.. Products.Select(p => p.ProductId!.Value)]) { Owner = Window };
        if (window.ShowDialog() != true || window.Result is null)
            return;

        // ToList takes a copy first, because Products changes inside the loop.
        foreach (var packSpecProduct in Products.Where(p => !window.Result.Contains(p.ProductId!.Value)).ToList())
            Products.Remove(packSpecProduct);
        // An id already present is skipped, even one that repeats in the result, because the check
        // runs against Products as it grows.
        foreach (var productId in window.Result.Where(id => Products.All(p => p.ProductId != id)))
        {
            // Each new product is read by id. If none is found, the row keeps the id and gets an
            // empty name.
            var product = await _productService.FindByIdAsync(productId);
            Products.Add(new PackSpecProduct { ProductId = productId, Product = product, Name = product?.Name ?? string.Empty });
        }
    }

    public event Action? RequestClose;

    protected override void Close(bool saved) => RequestClose?.Invoke();

    protected override async Task<PackSpec?> FindAsync(Guid id) => await _service.FindByIdAsync(id, PackSpecUtil.EditIncludes);

    protected override Task<Guid> SaveEntityAsync(PackSpec entity)
    {
        // A code that was ticked before keeps its existing row, a newly ticked code gets a new
        // row, and unticked codes drop out.
        entity.PackSpecOperationTypes = OperationTypes.Where(o => o.IsSelected)
            .Select(o => entity.PackSpecOperationTypes.FirstOrDefault(t => t.OperationTypeCode == o.Item) ?? new PackSpecOperationType { OperationTypeCode = o.Item })
            .ToList();
        // Levels and products are written back from the edited collections, so additions and
        // removals made here reach the saved entity.
        entity.PackSpecLevels = [.. Levels];
        entity.PackSpecProducts = [.. Products];
        // The handling unit type is picked by id; a loaded one would win over the pick on save.
        entity.HandlingUnitType = null;
        return _service.SaveAsync(entity);
    }
}
