/*
 * Edits one handling unit type read by id, or a new one when no id is given, and saves it through
 * the handling unit type service.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.DependencyInjection.Infrastructure;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// Creates or edits a handling unit type.
/// </summary>
public partial class HandlingUnitTypeDetailVM : EntityDetailVM<HandlingUnitType>
{
    private readonly IHandlingUnitTypeService _service = ServiceLocator.GetRequiredService<IHandlingUnitTypeService>();

    public HandlingUnitTypeDetailVM(Guid? handlingUnitTypeId = null)
    {
        // Loading starts without being awaited, so the constructor returns before the type is
        // read.
        _ = LoadAsync(handlingUnitTypeId);
    }

    /// <summary>
    /// Closes the window whether or not the type was saved.
    /// </summary>
    protected override void Close(bool saved) => Window?.Close();

    protected override async Task<HandlingUnitType?> FindAsync(Guid id) => await _service.FindByIdAsync(id);

    protected override Task<Guid> SaveEntityAsync(HandlingUnitType entity) => _service.SaveAsync(entity);
}
