/*
 * Ties this running machine to a workstation record kept by the workstation service. The chosen
 * record is kept in Current, and its id and machine id are saved locally in settings. ResolveAsync
 * first tries the workstation id saved in settings, then falls back to the single record whose
 * machine id matches this machine; CreateAsync makes a new record instead. Every binding path ends
 * in SetCurrent, which writes settings, so a later ResolveAsync can reuse the saved id. Copying
 * printer names and refreshing both depend on Current being set first.
 */
using System.Net.NetworkInformation;
using Bralebex.Backoffice.Configuration;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Microsoft.Extensions.Logging;

namespace Bralebex.Backoffice.Services;

public class BackofficeWorkstationManager
{
    private readonly IBackofficeWorkstationService _workstationService;
    private readonly BackofficeMachineIdentityProvider _machineIdentityProvider;
    private readonly SettingsManager _settingsManager;
    private readonly ILogger<BackofficeWorkstationManager> _logger;

    public BackofficeWorkstation? Current { get; private set; }

    public BackofficeWorkstationManager(
        IBackofficeWorkstationService workstationService,
        BackofficeMachineIdentityProvider machineIdentityProvider,
        SettingsManager settingsManager,
        ILogger<BackofficeWorkstationManager> logger)
    {
        _workstationService = workstationService;
        _machineIdentityProvider = machineIdentityProvider;
        _settingsManager = settingsManager;
        _logger = logger;
    }

    /// <summary>
    /// Returns true once a workstation is bound and false when none could be chosen. The saved
    /// workstation id is used only if the saved machine id doesn't differ from the current one, and
    /// the loaded record must not carry a different machine id. Example: settings hold machine id A
    /// but the registry now reports B, so the saved id is skipped and the lookup by B runs instead.
    /// </summary>
    public async Task<bool> ResolveAsync()
    {
        var settings = _settingsManager.LoadSettings();
        var currentMachineId = _machineIdentityProvider.GetMachineId();
        var machineName = _machineIdentityProvider.GetMachineName();
        var persistedMachineId = NormalizeMachineId(settings.MachineId);
        // When the registry can't be read, the machine id saved in settings is used for the
        // conflict check and written back to settings, so an existing binding survives.
        var machineIdForBinding = currentMachineId ?? persistedMachineId;
        if (settings.WorkstationId != null && settings.WorkstationId.Value != Guid.Empty &&
            !HasPersistedMachineConflict(settings.MachineId, currentMachineId))
        {
            var persistedWorkstation = await _workstationService.FindByIdAsync(settings.WorkstationId.Value);
            if (persistedWorkstation != null && !HasWorkstationMachineConflict(persistedWorkstation, machineIdForBinding))
            {
                await BindAsync(persistedWorkstation, currentMachineId, machineName, machineIdForBinding);
                return true;
            }
        }

        // Without a current machine id no lookup is made, and the empty list leads to false.
        var matchedWorkstations = string.IsNullOrWhiteSpace(currentMachineId)
            ? []
            : await _workstationService.GetByMachineIdAsync(currentMachineId);

        // Zero matches and several ambiguous matches both give false; the service is never asked
        // to pick one.
        if (matchedWorkstations.Count != 1)
        {
            return false;
        }

        // Here the machine id is known to be non-empty, so it becomes both the record's machine id
        // and the one saved locally.
        await BindAsync(matchedWorkstations[0], currentMachineId, machineName, currentMachineId);
        return true;
    }

    /// <summary>
    /// Saves a new record for this machine and makes it current. The id assigned by the service is
    /// set before SetCurrent writes it to settings, and MachineId is null off Windows.
    /// </summary>
    public async Task<BackofficeWorkstation> CreateAsync()
    {
        var currentMachineId = _machineIdentityProvider.GetMachineId();

        var workstation = new BackofficeWorkstation
        {
            MachineId = currentMachineId,
            MachineName = _machineIdentityProvider.GetMachineName(),
            LastSeenAt = DateTime.Now
        };

        workstation.Id = await _workstationService.SaveAsync(workstation);
        SetCurrent(workstation, currentMachineId);
        return workstation;
    }

    /// <summary>
    /// Lists every other saved workstation with an id, most recently seen first, with ties ordered
    /// by name ignoring case. When Current is null, every record with an id is listed.
    /// </summary>
    public async Task<List<BackofficeWorkstation>> GetConfigurationCopySourcesAsync()
    {
        var currentId = Current?.Id;
        var workstations = await _workstationService.GetAllAsync();

        return workstations
            .Where(workstation => workstation.Id != null && workstation.Id != currentId)
            .OrderByDescending(workstation => workstation.LastSeenAt)
            .ThenBy(workstation => workstation.MachineName, StringComparer.OrdinalIgnoreCase)
            .ToList();
    }

    /// <summary>
    /// Copies only the four printer names. Both records are fetched fresh from the service, so the
    /// destination keeps its other stored fields. Current is then replaced by the saved
    /// destination, and any failure throws instead of being logged.
    /// </summary>
    public async Task CopyConfigurationFromAsync(Guid sourceWorkstationId)
    {
        var currentWorkstationId = Current?.Id
            ?? throw new InvalidOperationException("A estação Backoffice atual não está inicializada.");

        if (sourceWorkstationId == currentWorkstationId)
        {
            throw new InvalidOperationException("Não é possível copiar a configuração da própria estação.");
        }

        var source = await _workstationService.FindByIdAsync(sourceWorkstationId)
            ?? throw new InvalidOperationException("A estação Backoffice selecionada já não existe.");
        var destination = await _workstationService.FindByIdAsync(currentWorkstationId)
            ?? throw new InvalidOperationException("A estação Backoffice atual já não existe.");

        destination.DocumentPrinterName = source.DocumentPrinterName;
        destination.PalletLabelsPrinterName = source.PalletLabelsPrinterName;
        destination.ProductLabelsPrinterName = source.ProductLabelsPrinterName;
        destination.StockListingPrinterName = source.StockListingPrinterName;

        await _workstationService.SaveAsync(destination);
        Current = destination;
    }

    /// <summary>
    /// Refreshes Current from the service, and a null lookup result also clears Current. A failure
    /// is logged and returns null while Current stays unchanged.
    /// </summary>
    public async Task<BackofficeWorkstation?> GetAsync()
    {
        if (Current?.Id == null)
        {
            return null;
        }

        try
        {
            Current = await _workstationService.FindByIdAsync(Current.Id.Value);
            return Current;
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Unable to refresh the Backoffice workstation");
            return null;
        }
    }

    /// <summary>
    /// Current is replaced only after a successful save. A failed save is logged and the method
    /// still returns normally.
    /// </summary>
    public async Task SaveAsync(BackofficeWorkstation workstation)
    {
        try
        {
            await _workstationService.SaveAsync(workstation);
            Current = workstation;
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Unable to persist Backoffice workstation settings");
        }
    }

    /// <summary>
    /// Updates the record's identity fields and last-seen time, then saves it. The stored machine
    /// id is kept when the current one is empty, while localMachineId is the value that goes into
    /// settings.
    /// </summary>
    private async Task<BackofficeWorkstation> BindAsync(BackofficeWorkstation workstation,
        string? currentMachineId, string machineName, string? localMachineId)
    {
        if (!string.IsNullOrWhiteSpace(currentMachineId))
        {
            workstation.MachineId = currentMachineId;
        }
        workstation.MachineName = machineName;
        workstation.LastSeenAt = DateTime.Now;

        await _workstationService.SaveAsync(workstation);
        SetCurrent(workstation, localMachineId);
        return workstation;
    }

    /// <summary>
    /// Current is set before the settings write, so a settings failure, which is only logged, still
    /// leaves the workstation bound for this session.
    /// </summary>
    private void SetCurrent(BackofficeWorkstation workstation, string? currentMachineId)
    {
        Current = workstation;

        try
        {
            var settings = _settingsManager.LoadSettings();
            settings.WorkstationId = workstation.Id;
            settings.MachineId = NormalizeMachineId(currentMachineId);
            _settingsManager.SaveSettings(settings);
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Unable to persist the local Backoffice workstation identity");
        }
    }

    private static string? NormalizeMachineId(string? machineId)
    {
        return string.IsNullOrWhiteSpace(machineId) ? null : machineId.Trim();
    }

    /// <summary>
    /// A conflict requires both ids to be present and to differ, ignoring case and surrounding
    /// spaces. For example, saved "abc" and current " ABC " match, and a missing id on either side
    /// never conflicts.
    /// </summary>
    private static bool HasPersistedMachineConflict(string? persistedMachineId, string? currentMachineId)
    {
        return !string.IsNullOrWhiteSpace(persistedMachineId) &&
               !string.IsNullOrWhiteSpace(currentMachineId) &&
               !string.Equals(persistedMachineId.Trim(), currentMachineId.Trim(), StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// Unlike the check above, values aren't trimmed here, and an empty id on either side counts as
    /// compatible.
    /// </summary>
    private static bool HasWorkstationMachineConflict(BackofficeWorkstation workstation, string? machineId)
    {
        if (string.IsNullOrWhiteSpace(machineId) || string.IsNullOrWhiteSpace(workstation.MachineId))
        {
            return false;
        }

        return !string.Equals(workstation.MachineId, machineId, StringComparison.OrdinalIgnoreCase);
    }
}
