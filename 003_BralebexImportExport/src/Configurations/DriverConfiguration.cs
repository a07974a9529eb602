/*
 * Describes how drivers map to a two-column sheet with name and active flag. Drivers are loaded
 * unfiltered for export, and every imported row is saved as a new driver in a single batch.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;

namespace Bralebex.ImportExport.Configurations;

public class DriverConfiguration : MappingConfiguration<Driver>
{
    private readonly IDriverService _driverService;

    public override string SheetLabel { get; } = "Motoristas";

    public DriverConfiguration(IDriverService driverService)
    {
        _driverService = driverService;

        Mappings =
        [
            new MappingItem<Driver>
            {
                ColumnHeader = "Nome",
                ExportSelector = c => c.Name,
            },
            new MappingItem<Driver>
            {
                ColumnHeader = "Ativo",
                ExportSelector = c => c.IsActive,
            }
        ];
    }

    public override async Task<List<Driver>> GetAll() =>
        await _driverService.GetAllAsync();

    /// <summary>
    /// With no lookup, no imported row updates an existing driver, and no column is required.
    /// </summary>
    public override async Task<Driver?> Find(IDictionary<string, string> rowData) =>
        await Task.FromResult<Driver?>(null);

    /// <summary>
    /// No duplicate check is made, so repeated names are passed through unchanged.
    /// </summary>
    public override async Task<SaveManyResult> Save(List<Driver> items) =>
        await _driverService.SaveManyAsync(items);
}
