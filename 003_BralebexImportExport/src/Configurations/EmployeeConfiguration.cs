/*
 * Describes how employees map to spreadsheet columns for export and import. The constructor fills
 * Mappings, which set the column order. During import, each row is matched to an existing employee
 * through the Codigo value. Save refuses a batch with repeated codes before delegating to the
 * employee service.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;

namespace Bralebex.ImportExport.Configurations;

public class EmployeeConfiguration : MappingConfiguration<Employee>
{
    private readonly IEmployeeService _employeeService;
    private readonly ICountryService _countryService;

    public override string SheetLabel { get; } = "Funcionários";

    public EmployeeConfiguration(IEmployeeService employeeService, ICountryService countryService)
    {
        _employeeService = employeeService;
        _countryService = countryService;

        Mappings =
        [
            new MappingItem<Employee>
            {
                // Codigo is the only required column, so its header must exist and every data row
                // must fill it.
                ColumnHeader = "Codigo",
                ExportSelector = c => c.Code,
                IsRequired = true,
            },
            new MappingItem<Employee>
            {
                ColumnHeader = "Nome",
                ExportSelector = c => c.Name,
            },
            new MappingItem<Employee>
            {
                ColumnHeader = "Email de Trabalho",
                ExportSelector = c => c.WorkEmail,
            },
            new MappingItem<Employee>
            {
                ColumnHeader = "Ativo",
                ExportSelector = c => c.IsActive,
            }
        ];
    }

    /// <summary>
    /// Passes an empty include list and false to the service, so no related data is requested by
    /// this configuration.
    /// </summary>
    public override async Task<List<Employee>> GetAll() =>
        await _employeeService.GetAllAsync([], false);

    public override async Task<Employee?> Find(IDictionary<string, string> rowData)
    {
        // Resolves the column header through the Code property rather than hard-coding "Codigo",
        // so renaming the header keeps the lookup working.
        var codeMappingItem = FindMappingByProperty(p => p.Code) ?? throw new InvalidOperationException("Code mapping not found.");

        if (rowData.TryGetValue(codeMappingItem.ColumnHeader, out var code) && !string.IsNullOrWhiteSpace(code))
        {
            return await _employeeService.FindByCodeAsync(code);
        }

        return null;
    }

    public override async Task<SaveManyResult> Save(List<Employee> items)
    {
        // Grouping on Code finds values that appear more than once; any duplicate throws and the
        // service is never called.
        var duplicates = items.GroupBy(p => p.Code)
            .Where(g => g.Count() > 1)
            .Select(g => g.Key)
            .ToList();

        if (duplicates.Count > 0)
        {
            throw new Exception($"Codigo duplicados: {string.Join(", ", duplicates)}");
        }

        return await _employeeService.SaveManyAsync(items);
    }
}
