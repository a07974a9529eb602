/*
 * Edits one global unit of measure. The constructor takes the unit object to edit, forces its type
 * to global and starts reading the categories and the other global units for the form's lists,
 * without waiting. A read failure is shown, and any list not yet read stays empty.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Bralebex.Client.Services;
using Bralebex.Core.Entities;
using Bralebex.Core.Enums;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.DependencyInjection.Infrastructure;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// Creates a global unit of measure, or edits the one given.
/// </summary>
public partial class GlobalUomDetailVM : EntityDetailVM<UOM>
{
    private readonly IUOMService _service = ServiceLocator.GetRequiredService<IUOMService>();
    private readonly ApiUOMCategoryService _categoryService = ServiceLocator.GetRequiredService<ApiUOMCategoryService>();

    [ObservableProperty]
    private List<UOMCategory> categories = [];

    /// <summary>
    /// The global units a unit may be defined from.
    /// </summary>
    [ObservableProperty]
    private List<UOM> baseUoms = [];

    public GlobalUomDetailVM(UOM? uom = null)
    {
        // A given unit is used as it stands; it is not read again from the service.
        if (uom is not null)
            Entity = uom;
        // Set for both a given and a new unit, so a unit opened here is marked global before it is
        // shown.
        Entity.UomType = UomType.Global;
        _ = InitializeAsync();
    }

    private async Task InitializeAsync()
    {
        try
        {
            Categories = await _categoryService.GetAllAsync();
            // The unit being edited is left out, so it cannot be chosen as its own base.
            BaseUoms = (await _service.GetAllAsync(filter: new UomFilter { UomType = UomType.Global })).Where(u => u.Id != Entity.Id).ToList();
        }
        catch (Exception ex)
        {
            _messageDialogService.ShowError(ex.Message, "Erro ao carregar");
        }
    }

    /// <summary>
    /// The window closes whether or not the unit was saved.
    /// </summary>
    protected override void Close(bool saved) => Window?.Close();

    protected override async Task<UOM?> FindAsync(Guid id) => await _service.FindByIdAsync(id);

    protected override Task<Guid> SaveEntityAsync(UOM entity) => _service.SaveAsync(entity);
}
