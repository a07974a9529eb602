using Bralebex.Core.Dtos;
using PolyType;

namespace Bralebex.Core.Interfaces;

public partial interface IApiHub
{
    /// <summary>
    /// Clears the server cache. This includes all static data held in memory.
    /// </summary>
    /// <returns>A <see cref="ValueTask"/> representing the asynchronous operation.</returns>
    ValueTask Cache_ClearServerCacheAsync();

    #region Release

    /// <summary>
    /// Gets the instance identifier of the current server.
    /// </summary>
    /// <returns>A <see cref="Guid"/> indicating the instance identifier of the current server.</returns>
    ValueTask<Guid> Release_GetInstanceIdAsync();

    /// <summary>
    /// Gets the version of the server.
    /// </summary>
    /// <returns>A <see cref="SemanticVersionDto"/> indicating the version of the server.</returns>
    ValueTask<SemanticVersionDto> Release_GetServerVersionAsync();

    /// <summary>
    /// Checks for server updates to the latest available version compatible with the client.
    /// </summary>
    /// <returns>
    /// A <see cref="SemanticVersionDto"/> equivalent to
    /// the latest available server version or, if no updates are available,
    /// equivalent to the current server version.
    /// </returns>
    ValueTask<SemanticVersionDto> Release_CheckForServerUpdatesAsync();

    /// <summary>
    /// Applies the specified server update to the server.
    /// </summary>
    /// <param name="version">The update to apply.</param>
    /// <returns>
    /// <c>true</c> if the update is successfully applied
    /// and the server can restart; otherwise, <c>false</c>.
    /// </returns>
    ValueTask<bool> Release_ApplyServerUpdateAsync(SemanticVersionDto version);

    #endregion
}
