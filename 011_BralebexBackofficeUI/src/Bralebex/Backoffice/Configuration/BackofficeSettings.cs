using Bralebex.Client.Interfaces;

namespace Bralebex.Backoffice.Configuration;

/// <summary>
/// The back office's local settings: where the server is and which workstation record this
/// machine is bound to.
/// </summary>
public class BackofficeSettings : IClientSettings
{
    public string ApiHost { get; set; } = "localhost";
    public int ApiPort { get; set; } = 5080;
    public Guid? WorkstationId { get; set; }
    public string? MachineId { get; set; }
}
