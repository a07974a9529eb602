/*
 * Maps vehicles to and from the vehicle sheet using three columns; the license plate identifies a
 * row. GetAll exports every vehicle as the service returns it, Find looks a row up by its plate,
 * and Save passes the batch on to the vehicle service.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;

namespace Bralebex.ImportExport.Configurations
{
    public class VehicleConfiguration : MappingConfiguration<Vehicle>
    {
        private readonly IVehicleService _vehicleService;

        public override string SheetLabel { get; } = "Viaturas";

        public VehicleConfiguration(IVehicleService vehicleService)
        {
            _vehicleService = vehicleService;

            Mappings = new List<MappingItem<Vehicle>>
            {
                new() { ColumnHeader = "Modelo", ExportSelector = c => c.Model },
                new() { ColumnHeader = "Matrícula", ExportSelector = c => c.LicensePlate, IsRequired = true },
                new() { ColumnHeader = "Ativo", ExportSelector = c => c.IsActive },
            };
        }

        public override async Task<List<Vehicle>> GetAll()
        {
            var data = await _vehicleService.GetAllAsync();
            return data;
        }

        public override async Task<Vehicle?> Find(IDictionary<string, string> rowData)
        {
            // Reads the plate column's header from its mapping, and throws if no mapping targets
            // LicensePlate.
            var mapping = FindMappingByProperty<string>(c => c.LicensePlate)
                ?? throw new InvalidOperationException("License Plate mapping not found.");

            // A missing or blank plate cell returns null without calling the service.
            if (
                rowData.TryGetValue(mapping.ColumnHeader, out var reference) &&
                !string.IsNullOrWhiteSpace(reference))
            {
                return await _vehicleService.FindByLicensePlateAsync(reference);
            }

            return null;
        }

        public override async Task<SaveManyResult> Save(List<Vehicle> items)
        {
            // No check for repeated plates within the batch happens here; the list goes straight
            // to the service.
            var result = await _vehicleService.SaveManyAsync(items);
            return result;
        }

    }
}
