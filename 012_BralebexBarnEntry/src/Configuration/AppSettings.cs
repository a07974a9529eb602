using Bralebex.Client.Interfaces;

namespace Bralebex.BarnEntry.Configuration;

/// <summary>
/// The terminal's local settings: where the server is and which terminal this machine is.
/// </summary>
public class AppSettings : ITerminalClientSettings
{
    public string ApiHost { get; set; } = "localhost";
    public int ApiPort { get; set; } = 5080;
    public string? TerminalId { get; set; }
}
