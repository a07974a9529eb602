using System.Text.Json;
using System.Text.Json.Serialization;
using Bralebex.Core.Interfaces;

namespace Bralebex.Server.Configuration;

/// <summary>
/// Reads the server's settings from <c>settings.json</c> in the permanent data directory. A
/// missing file is written with the defaults (SQLite), so there is always a file to edit.
/// </summary>
public class SettingsManager(IAppHelperService appHelperService)
{
    public const string FileName = "settings.json";

    private static readonly JsonSerializerOptions JsonOptions = new()
    {
        WriteIndented = true,
        Converters = { new JsonStringEnumConverter() },
    };

    private readonly object _lock = new();

    public string SettingsFilePath => Path.Join(appHelperService.PermanentDataDirectory, FileName);

    public AppSettings LoadSettings()
    {
        lock (_lock)
        {
            if (!File.Exists(SettingsFilePath))
            {
                var settings = new AppSettings();
                Directory.CreateDirectory(appHelperService.PermanentDataDirectory);
                File.WriteAllText(SettingsFilePath, JsonSerializer.Serialize(settings, JsonOptions));
                return settings;
            }

            return JsonSerializer.Deserialize<AppSettings>(File.ReadAllText(SettingsFilePath), JsonOptions) ?? new AppSettings();
        }
    }
}
