using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using PolyType;

namespace Bralebex.Core.Interfaces;

public partial interface IApiHub
{
    /// <summary>
    /// Finds a carrier by its unique identifier, including the dependencies specified.
    /// </summary>
    /// <param name="id">
    /// The unique identifier of the carrier.
    /// </param>
    /// <param name="dependencies">
    /// The dependencies to include in the query.
    /// </param>
    /// <returns>
    /// The carrier found.
    /// </returns>
    /// <exception cref="ArgumentNullException">
    /// Thrown when the <paramref name="dependencies"/> is null.
    /// </exception>
    ValueTask<Carrier?> Carrier_FindByIdAsync(Guid id, params string[] dependencies);

    /// <summary>
    /// Finds a carrier by their code, including the dependencies specified.
    /// </summary>
    /// <param name="code">
    /// The carrier code to check.
    /// </param>
    /// <param name="dependencies">
    /// The dependencies to include in the query.
    /// </param>
    /// <returns>
    /// The carrier found.
    /// </returns>
    /// <exception cref="ArgumentNullException">
    /// Thrown when the <paramref name="dependencies"/> is null.
    /// </exception>
    ValueTask<Carrier?> Carrier_FindByCodeAsync(string code, params string[] dependencies);

    /// <summary>
    /// Finds a carrier by their VAT number, including the dependencies specified.
    /// </summary>
    /// <param name="vatNumber">
    /// The VAT number to check.
    /// </param>
    /// <param name="dependencies">
    /// The dependencies to include in the query.
    /// </param>
    /// <returns>
    /// The carrier found.
    /// </returns>
    /// <exception cref="ArgumentNullException">
    /// Thrown when the <paramref name="dependencies"/> is null.
    /// </exception>
    ValueTask<Carrier?> Carrier_FindByVatNumberAsync(string vatNumber, params string[] dependencies);

    /// <summary>
    /// Gets a list of <see cref="Carrier"/> objects based on the specified criteria.
    /// </summary>
    /// <param name="term">The term used for filtering the query.</param>
    /// <param name="filter">The filter used for advanced search. If null, no advanced filter is applied.</param>
    /// <param name="dependencies">An array of dependencies to include in the query.</param>
    /// <param name="includeInactive">A boolean value indicating whether to include inactive carriers in the query result.</param>
    /// <returns>A list of <see cref="Carrier"/> objects that match the specified criteria.</returns>
    /// <exception cref="ArgumentNullException">Thrown when the <paramref name="dependencies"/> parameter is null.</exception>
    ValueTask<List<Carrier>> Carrier_GetAllAsync(string? term, CarrierFilter? filter, string[] dependencies, bool includeInactive);
}
