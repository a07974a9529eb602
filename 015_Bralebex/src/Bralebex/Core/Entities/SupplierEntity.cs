namespace Bralebex.Core.Entities;

/// <summary>
/// A supplier of eggs or materials. Its egg producer sites and the product types it supplies are
/// kept in EggProducerSites and SupplierProductTypes.
/// </summary>
public class Supplier : BaseDbEntity
{
    public string Code { get; set; } = string.Empty;
    public string VatNumber { get; set; } = string.Empty;
    public string? Name { get; set; }
    public string? Address { get; set; }
    public string? City { get; set; }
    public string? PostalCode { get; set; }
    public Guid? CountryId { get; set; }
    public string? Phone { get; set; }
    public string? Mobile { get; set; }
    public string? Email { get; set; }
    public string? CAE { get; set; }
    public bool IsActive { get; set; } = true;

    public Country? Country { get; set; }
    public List<EggProducerSite>? EggProducerSites { get; set; }
    public List<SupplierProductType>? SupplierProductTypes { get; set; }
}
