using System.IO;
using System.Text.Json;
using Bralebex.Core.Interfaces;

namespace Bralebex.Backoffice.Configuration;

/// <summary>
/// Reads and writes the back office's <c>settings.json</c> in the permanent data directory. A
/// missing file gives the defaults.
/// </summary>
public class SettingsManager(IAppHelperService appHelperService)
{
    public const string FileName = "settings.json";

    private static readonly JsonSerializerOptions JsonOptions = new() { WriteIndented = true };

    private readonly object _lock = new();

    public string SettingsFilePath => Path.Join(appHelperService.PermanentDataDirectory, FileName);

    public BackofficeSettings LoadSettings()
    {
        lock (_lock)
        {
            if (!File.Exists(SettingsFilePath))
            {
                return new BackofficeSettings();
            }

            return JsonSerializer.Deserialize<BackofficeSettings>(File.ReadAllText(SettingsFilePath), JsonOptions) ?? new BackofficeSettings();
        }
    }

    public void SaveSettings(BackofficeSettings settings)
    {
        lock (_lock)
        {
            Directory.CreateDirectory(appHelperService.PermanentDataDirectory);
            File.WriteAllText(SettingsFilePath, JsonSerializer.Serialize(settings, JsonOptions));
        }
    }
}
