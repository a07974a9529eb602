using CommunityToolkit.Mvvm.ComponentModel;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.DependencyInjection.Infrastructure;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// Edits how many of a product go into one handling unit type.
/// </summary>
public partial class ProductHandlingUnitTypeMappingDetailVM : EntityDialogVM<ProductHandlingUnitTypeMapping>
{
    private readonly IHandlingUnitTypeService _handlingUnitTypeService = ServiceLocator.GetRequiredService<IHandlingUnitTypeService>();

    [ObservableProperty]
    private List<HandlingUnitType> handlingUnitTypes = [];

    public ProductHandlingUnitTypeMappingDetailVM(ProductHandlingUnitTypeMapping? productHandlingUnitTypeMapping = null)
        : base(productHandlingUnitTypeMapping)
    {
        _ = InitializeAsync();
    }

    private async Task InitializeAsync()
    {
        HandlingUnitTypes = await _handlingUnitTypeService.GetAllAsync();
    }

    protected override string? Validate(ProductHandlingUnitTypeMapping entity)
    {
        entity.HandlingUnitTypeId = entity.HandlingUnitType?.Id ?? entity.HandlingUnitTypeId;
        if (entity.HandlingUnitTypeId is null)
            return "Tipo de unidade de manuseamento inválido ou vazio";
        if (entity.Quantity <= 0)
            return "Quantidade inválida ou vazia";
        return null;
    }
}
