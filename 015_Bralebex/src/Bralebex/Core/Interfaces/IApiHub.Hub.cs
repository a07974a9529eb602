using PolyType;

namespace Bralebex.Core.Interfaces;

public partial interface IApiHub
{
    /// <summary>
    /// Gets a list of all connected terminal identifiers.
    /// </summary>
    /// <returns>
    /// A <see cref="List{Guid}"/> containing the identifiers of all connected terminals.
    /// </returns>
    ValueTask<List<Guid>> Hub_GetConnectedTerminalIdsAsync();
}
