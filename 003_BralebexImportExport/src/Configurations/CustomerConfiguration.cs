/*
 * Describes how customers map to spreadsheet columns for export and import. The constructor fills
 * Mappings, and their order becomes the column order. For export, GetAll loads customers along
 * with their country and address countries. During import, Find looks up an existing customer by
 * code for each row, and Save rejects a batch that repeats a code before handing it to the
 * customer service.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;

namespace Bralebex.ImportExport.Configurations;

public class CustomerConfiguration : MappingConfiguration<Customer>
{
    private readonly ICustomerService _customerService;
    private readonly ICountryService _countryService;

    public override string SheetLabel { get; } = "Clientes";

    public CustomerConfiguration(ICustomerService customerService, ICountryService countryService)
    {
        _customerService = customerService;
        _countryService = countryService;

        // Codigo and NIF are required, so an import fails if either header is missing or either
        // cell is blank in any data row. The default true for Ativo is applied only when the file
        // has no such column.
        Mappings =
        [
            new MappingItem<Customer>
            {
                ColumnHeader = "Codigo",
                ExportSelector = c => c.Code,
                IsRequired = true,
            },
            new MappingItem<Customer>
            {
                ColumnHeader = "NIF",
                ExportSelector = c => c.VatNumber,
                IsRequired = true,
            },
            new MappingItem<Customer>
            {
                ColumnHeader = "Nome",
                ExportSelector = c => c.Name,
            },
            new MappingItem<Customer>
            {
                ColumnHeader = "Telefone",
                ExportSelector = c => c.Phone,
            },
            new MappingItem<Customer>
            {
                ColumnHeader = "Telemovel",
                ExportSelector = c => c.Mobile,
            },
            new MappingItem<Customer>
            {
                ColumnHeader = "Email",
                ExportSelector = c => c.Email,
            },
            new MappingItem<Customer>
            {
                ColumnHeader = "CAE",
                ExportSelector = c => c.CAE,
            },
            new MappingItem<Customer>
            {
                ColumnHeader = "Ativo",
                ExportSelector = c => c.IsActive,
                DefaultValue = true,
            }
        ];
    }

    public override async Task<List<Customer>> GetAll() =>
        await _customerService.GetAllAsync(
            includes: ["Country", "CustomerAddresses.Country"]);

    public override async Task<Customer?> Find(IDictionary<string, string> rowData)
    {
        // FindMappingByProperty matches the mapping whose ExportSelector reads Code, comparing by
        // property name, so removing the Codigo entry makes every import fail here.
        var codeMappingItem = FindMappingByProperty(p => p.Code) ?? throw new InvalidOperationException("Code mapping not found.");

        // When the code is blank or absent, null is returned, and the import service then creates
        // a new Customer for the row.
        if (rowData.TryGetValue(codeMappingItem.ColumnHeader, out var code) && !string.IsNullOrWhiteSpace(code))
        {
            return await _customerService.FindByCodeAsync(code);
        }

        return null;
    }

    public override async Task<SaveManyResult> Save(List<Customer> items)
    {
        // Codes are compared as written, for example A, B, A gives the message "Codigo duplicados:
        // A". The whole batch is refused and nothing is saved.
        var duplicates = items.GroupBy(p => p.Code)
            .Where(g => g.Count() > 1)
            .Select(g => g.Key)
            .ToList();

        if (duplicates.Count > 0)
        {
            throw new Exception($"Codigo duplicados: {string.Join(", ", duplicates)}");
        }

        return await _customerService.SaveManyAsync(items);
    }
}
