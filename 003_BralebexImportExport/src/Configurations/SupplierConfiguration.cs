/*
 * Maps suppliers to and from the supplier sheet. GetAll exports suppliers with their country
 * loaded so the country column can show its ISO2 code, and on import the country setter turns that
 * code back into an id. Find locates an existing supplier by the code cell. Save rejects a batch
 * that repeats a code, and otherwise passes the batch to the supplier service.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;

namespace Bralebex.ImportExport.Configurations
{
    public class SupplierConfiguration : MappingConfiguration<Supplier>
    {
        private readonly ISupplierService _supplierService;
        private readonly ICountryService _countryService;

        public override string SheetLabel { get; } = "Fornecedores";

        public SupplierConfiguration(ISupplierService supplierService, ICountryService countryService)
        {
            _supplierService = supplierService;
            _countryService = countryService;

            // The country setter maps a blank or whitespace cell to a null CountryId. Any other
            // value is upper-cased before lookup, so "pt" is searched as "PT", and a code with no
            // match throws.
            Mappings = [
                new () { ColumnHeader = "Codigo", ExportSelector = s => s.Code, IsRequired = true},
                new () { ColumnHeader = "NIF", ExportSelector = s => s.VatNumber, IsRequired = true},
                new () { ColumnHeader = "Nome", ExportSelector = s => s.Name},
                new () { ColumnHeader = "Morada", ExportSelector = s => s.Address},
                new () { ColumnHeader = "Localidade", ExportSelector = s => s.City},
                new () { ColumnHeader = "CodPostal", ExportSelector = s => s.PostalCode},
                new () { ColumnHeader = "Pais", ExportSelector = c => c.Country == null ? "" : c.Country.Iso2, PropertySetter = async (supplier, iso2) => { var country = string.IsNullOrWhiteSpace(iso2) ? null : await _countryService.FindByIso2Async(iso2.ToUpperInvariant()) ?? throw new Exception("Codigo de país não encontrado: " + iso2); supplier.CountryId = country?.Id;}},
                new () { ColumnHeader = "Telefone", ExportSelector = s => s.Phone},
                new () { ColumnHeader = "Telemovel", ExportSelector = s => s.Mobile},
                new () { ColumnHeader = "Email", ExportSelector = s => s.Email},
                new () { ColumnHeader = "CAE", ExportSelector = s => s.CAE},
                new () { ColumnHeader = "Ativo", ExportSelector = s => s.IsActive, DefaultValue = true},
            ];
        }

        public override async Task<List<Supplier>> GetAll()
        {
            var includes = new[] { nameof(Supplier.Country) };
            var data = await _supplierService.GetAllAsync(null, null, includes);
            return data;
        }

        public override async Task<Supplier?> Find(IDictionary<string, string> rowData)
        {
            // Takes the header from the Code mapping instead of repeating the text, and throws if
            // the mapping list has no Code column.
            var mapping = FindMappingByProperty<string>(c => c.Code)
                ?? throw new InvalidOperationException("Code mapping not found.");

            // A row that lacks the code column, or has it blank, returns null without calling the
            // service.
            if (
                rowData.TryGetValue(mapping.ColumnHeader, out var reference) &&
                !string.IsNullOrWhiteSpace(reference))
            {
                return await _supplierService.FindByCodeAsync(reference);
            }

            return null;
        }

        public override async Task<SaveManyResult> Save(List<Supplier> items)
        {
            // Groups by Code with the default case-sensitive comparer. For example, two rows with
            // code "F01" report "F01" once, while "f01" and "F01" count as distinct codes.
            var duplicated = items
                .GroupBy(p => p.Code)
                .Where(g => g.Count() > 1)
                .Select(g => g.Key)
                .ToList();

            // Throws before anything reaches the service, so a batch with a repeated code saves
            // nothing.
            if (duplicated.Count > 0)
                throw new Exception($"Codigo duplicados: {string.Join(", ", duplicated)}");

            var result = await _supplierService.SaveManyAsync(items);
            return result;
        }

    }
}
