/*
 * Host and port settings for the API, plus an optional terminal id for terminals.
 */
namespace Bralebex.Client.Interfaces;

public interface IClientSettings
{
    string ApiHost { get; set; }
    int ApiPort { get; set; }
}

public interface ITerminalClientSettings : IClientSettings
{
    string? TerminalId { get; set; }
}
