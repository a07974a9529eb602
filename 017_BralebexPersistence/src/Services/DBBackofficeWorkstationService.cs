/*
 * Manages backoffice workstation records through one repository: it finds them by id or by machine
 * id, lists them all, and saves them. SaveAsync normalises the entity before writing it: it trims
 * the machine id and printer names and turns blank values into null, trims the machine name to a
 * non-null string, and stamps LastSeenAt with local time. Machine-id lookups use the same
 * normalisation, so the query matches the stored form.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.Persistence.Interfaces;

namespace Bralebex.Persistence.Services;

public class DBBackofficeWorkstationService : IBackofficeWorkstationService
{
    private readonly IBackofficeWorkstationRepository _repository;

    public DBBackofficeWorkstationService(IBackofficeWorkstationRepository repository)
    {
        _repository = repository;
    }

    public async Task<BackofficeWorkstation?> FindByIdAsync(Guid workstationId)
    {
        return await _repository.FindByIdAsync(workstationId);
    }

    public async Task<List<BackofficeWorkstation>> GetByMachineIdAsync(string machineId)
    {
        // A null or whitespace machine id returns an empty list without querying the repository.
        string? normalizedMachineId = NormalizeMachineId(machineId);
        if (normalizedMachineId is null)
        {
            return [];
        }

        return await _repository.GetByAsync(
            workstation => workstation.MachineId,
            normalizedMachineId);
    }

    public Task<List<BackofficeWorkstation>> GetAllAsync()
    {
        return _repository.GetAllAsync();
    }

    public async Task<Guid> SaveAsync(BackofficeWorkstation workstation)
    {
        workstation.MachineId = NormalizeMachineId(workstation.MachineId);
        workstation.MachineName = workstation.MachineName?.Trim() ?? string.Empty;
        workstation.DocumentPrinterName = NormalizePrinterName(workstation.DocumentPrinterName);
        workstation.PalletLabelsPrinterName = NormalizePrinterName(workstation.PalletLabelsPrinterName);
        workstation.ProductLabelsPrinterName = NormalizePrinterName(workstation.ProductLabelsPrinterName);
        workstation.StockListingPrinterName = NormalizePrinterName(workstation.StockListingPrinterName);
        // The passed-in entity is changed in place before validation, so it stays normalised and
        // time-stamped even when the name check below throws.
        workstation.LastSeenAt = DateTime.Now;

        if (string.IsNullOrWhiteSpace(workstation.MachineName))
        {
            throw new InvalidOperationException("Não foi possível obter o nome da máquina do Backoffice.");
        }

        // A null Id means the workstation is added; any other Id is treated as an existing row and
        // updated.
        BackofficeWorkstation savedWorkstation = workstation.Id == null
            ? await _repository.AddAsync(workstation)
            : await _repository.UpdateAsync(workstation);

        return savedWorkstation.Id!.Value;
    }

    /// <summary>
    /// Example: "  ABC  " becomes "ABC", while "" or "   " becomes null.
    /// </summary>
    private static string? NormalizeMachineId(string? machineId)
    {
        return string.IsNullOrWhiteSpace(machineId) ? null : machineId.Trim();
    }

    /// <summary>
    /// Same rule as the machine id: surrounding whitespace is trimmed, and a blank name becomes
    /// null so the field reads as unset.
    /// </summary>
    private static string? NormalizePrinterName(string? printerName)
    {
        return string.IsNullOrWhiteSpace(printerName) ? null : printerName.Trim();
    }
}
