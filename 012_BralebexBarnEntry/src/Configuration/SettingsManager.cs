/*
 * Maps the terminal's settings to a JSON file under the permanent data directory. Loads and saves
 * take the same lock, so within one instance a load never runs while a save is writing the file.
 */
using System.IO;
using System.Text.Json;
using Bralebex.Core.Interfaces;

namespace Bralebex.BarnEntry.Configuration;

/// <summary>
/// Reads and writes the terminal's <c>settings.json</c> in the permanent data directory. A missing
/// file gives the defaults.
/// </summary>
public class SettingsManager(IAppHelperService appHelperService)
{
    public const string FileName = "settings.json";

    private static readonly JsonSerializerOptions JsonOptions = new() { WriteIndented = true };

    private readonly object _lock = new();

    public string SettingsFilePath => Path.Join(appHelperService.PermanentDataDirectory, FileName);

    public AppSettings LoadSettings()
    {
        lock (_lock)
        {
            if (!File.Exists(SettingsFilePath))
            {
                return new AppSettings();
            }

            // A file that holds only the JSON literal null also gives the defaults. Malformed JSON
            // throws out of this method.
            return JsonSerializer.Deserialize<AppSettings>(File.ReadAllText(SettingsFilePath), JsonOptions) ?? new AppSettings();
        }
    }

    public void SaveSettings(AppSettings settings)
    {
        lock (_lock)
        {
            // On a first save this creates the directory; when the directory already exists it
            // does nothing.
            Directory.CreateDirectory(appHelperService.PermanentDataDirectory);
            File.WriteAllText(SettingsFilePath, JsonSerializer.Serialize(settings, JsonOptions));
        }
    }
}
