using CommunityToolkit.Mvvm.ComponentModel;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.DependencyInjection.Infrastructure;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// Edits how many of a product, in which unit, go into one handling unit type.
/// </summary>
public partial class ProductHandlingUnitTypeMappingDetailVM : EntityDialogVM<ProductHandlingUnitTypeMapping>
{
    private readonly IHandlingUnitTypeService _handlingUnitTypeService = ServiceLocator.GetRequiredService<IHandlingUnitTypeService>();
    private readonly IUOMService _uomService = ServiceLocator.GetRequiredService<IUOMService>();

    [ObservableProperty]
    private List<HandlingUnitType> handlingUnitTypes = [];

    [ObservableProperty]
    private List<UOM> uoms = [];

    public ProductHandlingUnitTypeMappingDetailVM(ProductHandlingUnitTypeMapping? productHandlingUnitTypeMapping = null)
        : base(productHandlingUnitTypeMapping)
    {
        _ = InitializeAsync();
    }

    private async Task InitializeAsync()
    {
        HandlingUnitTypes = await _handlingUnitTypeService.GetAllAsync();
        Uoms = await _uomService.GetAllAsync();
    }

    protected override string? Validate(ProductHandlingUnitTypeMapping entity)
    {
        // Type and unit are picked by id; the mapping keeps the picked rows, which its save and
        // the product's list read.
        entity.HandlingUnitType = HandlingUnitTypes.FirstOrDefault(t => t.Id == entity.HandlingUnitTypeId);
        entity.UOM = Uoms.FirstOrDefault(u => u.Id == entity.UOMId);
        if (entity.HandlingUnitType is null)
            return "Tipo de unidade de manuseamento inválido ou vazio";
        if (entity.Quantity <= 0)
            return "Quantidade inválida ou vazia";
        if (entity.UOM is null)
            return "Unidade inválida ou vazia";
        return null;
    }
}
