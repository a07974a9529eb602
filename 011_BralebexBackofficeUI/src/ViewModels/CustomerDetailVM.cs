using System.Collections.ObjectModel;
using CloneExtensions;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bralebex.Backoffice.Services;
using Bralebex.Backoffice.UI.Views;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Util;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.UI.Enums;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// Creates or edits a customer with its addresses, which are saved with it.
/// </summary>
public partial class CustomerDetailVM : EntityDetailVM<Customer>
{
    private readonly ICustomerService _service = ServiceLocator.GetRequiredService<ICustomerService>();
    private readonly ICountryService _countryService = ServiceLocator.GetRequiredService<ICountryService>();
    private readonly VIESService _viesService = ServiceLocator.GetRequiredService<VIESService>();

    [ObservableProperty]
    private List<Country> countries = [];

    [ObservableProperty]
    private ObservableCollection<CustomerAddress> customerAddresses = [];

    [ObservableProperty]
    private CustomerAddress? selectedAddress;

    public CustomerDetailVM(Guid? customerId = null)
    {
        _ = InitializeAsync(customerId);
    }

    private async Task InitializeAsync(Guid? customerId)
    {
        // The customer is loaded before the countries. Until the countries arrive, CheckVat finds
        // no country and falls back to PT.
        await LoadAsync(customerId);
        Countries = await _countryService.GetAllAsync();
    }

    public event Action? RequestClose;

    protected override void Close(bool saved) => RequestClose?.Invoke();

    protected override async Task<Customer?> FindAsync(Guid id)
    {
        var customer = await _service.FindByIdAsync(id, CustomerUtil.EditIncludes);
        // The addresses are copied into the collection the grid edits. A customer that is not
        // found leaves it empty.
        CustomerAddresses = new(customer?.CustomerAddresses ?? []);
        return customer;
    }

    protected override Task<Guid> SaveEntityAsync(Customer entity)
    {
        // On save, the grid's collection replaces the entity's addresses, so the adds, edits and
        // removals made in this window are what gets written.
        entity.CustomerAddresses = [.. CustomerAddresses];
        return _service.SaveAsync(entity);
    }

    private CustomerAddress? ShowAddressDialog(CustomerAddress? address)
    {
        var dialog = new CustomerShippingAddressDetailDialog(address) { Owner = Window };
        // Anything but a confirmed dialog, including closing it, returns null and changes nothing.
        return dialog.ShowDialog() == true ? dialog.Result : null;
    }

    [RelayCommand]
    private void AddAddress()
    {
        var address = ShowAddressDialog(null);
        if (address is not null)
            CustomerAddresses.Add(address);
    }

    /// <summary>
    /// The dialog edits a copy, so cancelling it leaves the address as it was.
    /// </summary>
    [RelayCommand]
    private void EditAddress()
    {
        if (SelectedAddress is null)
            return;

        var address = ShowAddressDialog(SelectedAddress.GetClone());
        // The address is replaced at its index rather than changed in place, so the grid shows the
        // edited copy. If the address is no longer in the list, the copy is dropped.
        var index = CustomerAddresses.IndexOf(SelectedAddress);
        if (address is not null && index >= 0)
            CustomerAddresses[index] = address;
    }

    [RelayCommand]
    private void RemoveAddress()
    {
        if (SelectedAddress is not null)
            CustomerAddresses.Remove(SelectedAddress);
    }

    /// <summary>
    /// Fills the name from the EU VIES register for the VAT number in the customer's country.
    /// </summary>
    [RelayCommand]
    private async Task CheckVat()
    {
        var countryCode = Countries.FirstOrDefault(c => c.Id == Entity.CountryId)?.Iso2 ?? "PT";
        // A missing VAT number is sent as an empty string. A null response is treated as the
        // service being unavailable.
        var response = await _viesService.TryCheckVatAsync(countryCode, Entity.VatNumber ?? string.Empty);
        if (response is null)
        {
            _messageDialogService.Show("O serviço VIES não está disponível. Tente mais tarde.", "VIES", MessageDialogButton.OK, MessageDialogIcon.Warning);
            return;
        }

        Entity.Name = response.Name;
        // The whole entity is announced again so that bindings to its members read the new name.
        OnPropertyChanged(nameof(Entity));
    }
}
