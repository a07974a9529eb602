using Bralebex.Core.Entities;
using PolyType;

namespace Bralebex.Core.Interfaces;

public partial interface IApiHub
{
    /// <summary>
    /// Finds a BOM by its unique identifier, including the dependencies specified.
    /// </summary>
    /// <param name="id">
    /// The unique identifier of the BOM.
    /// </param>
    /// <param name="dependencies">
    /// The dependencies to include in the query.
    /// </param>
    /// <returns>
    /// The BOM found.
    /// </returns>
    /// <exception cref="ArgumentNullException">
    /// Thrown when the <paramref name="dependencies"/> is null.
    /// </exception>
    ValueTask<BOM?> BOM_FindByIdAsync(Guid id, params string[] dependencies);

    /// <summary>
    /// Retrieves a list of BOM entities, optionally including related data.
    /// </summary>
    /// <param name="dependencies">
    /// An array of dependency names to include in the query.
    /// </param>
    /// <param name="includeInactive">
    /// A boolean value indicating whether to include inactive BOM entities.
    /// </param>
    /// <returns>
    /// The list of BOM entities.
    /// </returns>
    ValueTask<List<BOM>> BOM_GetAllAsync(string[] dependencies, bool includeInactive);

    /// <summary>
    /// Finds boms by product identifier, including the dependencies specified.
    /// </summary>
    /// <param name="productId">
    /// The product identifier to check.
    /// </param>
    /// <param name="dependencies">
    /// The dependencies to include in the query.
    /// </param>
    /// <returns>
    /// The BOM found.
    /// </returns>
    /// <exception cref="ArgumentNullException">
    /// Thrown when the <paramref name="dependencies"/> is null.
    /// </exception>
    ValueTask<List<BOM>> BOM_GetByProductIdAsync(Guid productId, params string[] dependencies);

    /// <summary>
    /// Asynchronously adds a BOM (Bill of Materials) to the data source.
    /// </summary>
    /// <param name="bom">The bom to add.</param>
    /// <returns>A task that represents the asynchronous operation. The task result contains the GUID of the added BOM.</returns>
    ValueTask<Guid> BOM_AddAsync(BOM bom);

    /// <summary>
    /// Updates an existing BOM asynchronously.
    /// </summary>
    /// <param name="bom">The BOM to be updated.</param>
    /// <remarks>
    /// Must match the Version (ID and VersionNumber pair) in the database; otherwise, a concurrency exception will be thrown.
    /// </remarks>
    ValueTask<Guid> BOM_UpdateAsync(BOM bom);

    /// <summary>
    /// Deletes a BOM by its unique identifier.
    /// </summary>
    /// <param name="bom">
    /// The BOM to delete.
    /// </param>
    /// <remarks>
    /// Must match the Version (ID and VersionNumber pair) in the database; otherwise, a concurrency exception will be thrown.
    /// </remarks>
    ValueTask<bool> BOM_DeleteAsync(BOM bom);
}
