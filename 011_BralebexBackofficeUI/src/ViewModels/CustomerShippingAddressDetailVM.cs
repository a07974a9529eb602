using CommunityToolkit.Mvvm.ComponentModel;
using Bralebex.Core.Entities;
using Bralebex.Core.Enums;
using Bralebex.Core.Interfaces;
using Bralebex.DependencyInjection.Infrastructure;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// Edits one shipping address of a customer.
/// </summary>
public partial class CustomerShippingAddressDetailVM : EntityDialogVM<CustomerAddress>
{
    private readonly ICountryService _countryService = ServiceLocator.GetRequiredService<ICountryService>();

    [ObservableProperty]
    private List<Country> countries = [];

    /// <summary>
    /// Every value of the enum is offered, in declaration order.
    /// </summary>
    public CustomerAddressTypeCode[] AddressTypes { get; } = Enum.GetValues<CustomerAddressTypeCode>();

    public CustomerShippingAddressDetailVM(CustomerAddress? customerShippingAddress = null) : base(customerShippingAddress)
    {
        _ = InitializeAsync();
    }

    private async Task InitializeAsync()
    {
        Countries = await _countryService.GetAllAsync();
    }

    protected override string? Validate(CustomerAddress entity)
    {
        // Validation also writes the id before checking: a chosen country object wins, and with
        // none chosen the existing id stays.
        entity.CountryId = entity.Country?.Id ?? entity.CountryId;
        // Only name and address are required. The first failing check's message is returned, and
        // null means valid.
        if (string.IsNullOrWhiteSpace(entity.Name))
            return "Nome inválido ou vazio";
        if (string.IsNullOrWhiteSpace(entity.Address))
            return "Morada inválida ou vazia";
        return null;
    }
}
