/*
 * Carrier service where the filtered base supplies lists, counts, paging and writes. This class
 * adds two single-row lookups, one by code and one by VAT number, and each goes through the
 * carrier repository's FindByAsync on a single column.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Events.Interfaces;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;

namespace Bralebex.Persistence.Services;

/// <summary>
/// Adds the lookups by code and by VAT number to the filtered DBBaseEntityService over the carrier
/// repository.
/// </summary>
public class DBCarrierService : DBBaseEntityService<Carrier, CarrierFilter>, ICarrierService
{
    /// <summary>
    /// Holds the repository that is also passed to the base, typed as ICarrierRepository so
    /// FindByAsync with the Code and VatNumber selectors can be called.
    /// </summary>
    private readonly ICarrierRepository _carrierRepository;

    public DBCarrierService(AppDbContext dbContext, ICarrierRepository carrierRepository, IEntityEventStore entityEventStore)
        : base(dbContext, carrierRepository, entityEventStore)
    {
        _carrierRepository = carrierRepository;
    }

    public async Task<Carrier?> FindByCodeAsync(string code, string[]? includes = null)
    {
        return await _carrierRepository.FindByAsync(x => x.Code, code, includes);
    }

    public async Task<Carrier?> FindByVatNumberAsync(string vatNumber, string[]? includes = null)
    {
        return await _carrierRepository.FindByAsync(x => x.VatNumber, vatNumber, includes);
    }
}
