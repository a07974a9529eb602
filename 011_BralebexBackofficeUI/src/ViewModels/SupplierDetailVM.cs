using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bralebex.Backoffice.Services;
using Bralebex.Core;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Util;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.UI.Enums;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// Creates or edits a supplier with the product types it supplies; its egg producer sites are
/// shown and kept as they are.
/// </summary>
public partial class SupplierDetailVM : EntityDetailVM<Supplier>
{
    private readonly ISupplierService _service = ServiceLocator.GetRequiredService<ISupplierService>();
    private readonly ICountryService _countryService = ServiceLocator.GetRequiredService<ICountryService>();
    private readonly IProductTypeService _productTypeService = ServiceLocator.GetRequiredService<IProductTypeService>();
    private readonly VIESService _viesService = ServiceLocator.GetRequiredService<VIESService>();

    [ObservableProperty]
    private List<Country> countries = [];

    /// <summary>Every product type, ticked when the supplier supplies it.</summary>
    [ObservableProperty]
    private List<SelectableItem<ProductType>> productTypes = [];

    public SupplierDetailVM(Guid? supplierId = null)
    {
        _ = InitializeAsync(supplierId);
    }

    /// <summary>
    /// The lists are read before the supplier, so a save never goes without its product types.
    /// </summary>
    private async Task InitializeAsync(Guid? supplierId)
    {
        Countries = await _countryService.GetAllAsync();
        var productTypes = await _productTypeService.GetAllAsync();
        await LoadAsync(supplierId);
        var supplied = Entity.SupplierProductTypes ?? [];
        ProductTypes = productTypes
            .Select(t => new SelectableItem<ProductType>(t, supplied.Any(s => s.ProductTypeId == t.Id), true))
            .ToList();
    }

    public event Action? RequestClose;

    protected override void Close(bool saved) => RequestClose?.Invoke();

    protected override async Task<Supplier?> FindAsync(Guid id) => await _service.FindByIdAsync(id, SupplierUtil.EditIncludes);

    /// <summary>
    /// A ticked type keeps its stored row, or gets a new one; the others are left out, so the
    /// server deletes them.
    /// </summary>
    protected override Task<Guid> SaveEntityAsync(Supplier entity)
    {
        var stored = entity.SupplierProductTypes ?? [];
        entity.SupplierProductTypes = ProductTypes.Where(t => t.IsSelected)
            .Select(t => stored.FirstOrDefault(s => s.ProductTypeId == t.Item.Id) ?? new SupplierProductType { ProductTypeId = t.Item.Id })
            .ToList();
        return _service.SaveAsync(entity);
    }

    /// <summary>
    /// Fills the name and address from the EU VIES register for the VAT number in the supplier's
    /// country.
    /// </summary>
    [RelayCommand]
    private async Task CheckVat()
    {
        var countryCode = Countries.FirstOrDefault(c => c.Id == Entity.CountryId)?.Iso2 ?? "PT";
        var response = await _viesService.TryCheckVatAsync(countryCode, Entity.VatNumber);
        if (response is null)
        {
            _messageDialogService.Show("O serviço VIES não está disponível. Tente mais tarde.", "VIES", MessageDialogButton.OK, MessageDialogIcon.Warning);
            return;
        }

        Entity.Name = response.Name;
        Entity.Address = response.Address;
        Entity.City = response.City;
        Entity.PostalCode = response.PostalCode;
        OnPropertyChanged(nameof(Entity));
    }
}
