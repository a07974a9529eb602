using Bralebex.Core.Entities;
using Bralebex.Core.Enums;
using Bralebex.Core.Interfaces;
using Bralebex.DependencyInjection.Infrastructure;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// Creates a global unit of measure, or edits the one given.
/// </summary>
public partial class GlobalUomDetailVM : EntityDetailVM<UOM>
{
    private readonly IUOMService _service = ServiceLocator.GetRequiredService<IUOMService>();

    public GlobalUomDetailVM(UOM? uom = null)
    {
        if (uom is not null)
            Entity = uom;
        Entity.UomType = UomType.Global;
    }

    protected override void Close(bool saved) => Window?.Close();

    protected override async Task<UOM?> FindAsync(Guid id) => await _service.FindByIdAsync(id);

    protected override Task<Guid> SaveEntityAsync(UOM entity) => _service.SaveAsync(entity);
}
