/*
 * Integration tests against the shared server fixture check that back-office records survive a
 * read-with-edit-includes and save-whole round trip without losing child rows. Each test creates
 * its records under a random key, changes only a name, saves, re-reads with the same includes and
 * asserts the child rows still match what was created. Customers, suppliers, egg producer sites,
 * roles and users are covered. The supplier, site, role and user services are built directly over
 * the client's IApiClient, while customers come from the client's own service lookup.
 */
using Bralebex.Client.Interfaces;
using Bralebex.Client.Services;
using Bralebex.Core.Entities;
using Bralebex.Core.Enums;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Util;
using Bralebex.Core.ValueObjects;

namespace Bralebex.Tests;

/// <summary>
/// The back office's detail windows read a record with its edit includes and save it back whole:
/// the server syncs every child list it is given, so a list left out of the includes is emptied.
/// </summary>
[Collection(ServerCollection.Name)]
public class MasterDataPartiesTests(ServerFixture server)
{
    /// <summary>
    /// A six-digit suffix keeps codes, names and usernames apart across runs on the same server;
    /// Next excludes its upper bound, so values run from 100000 to 999998.
    /// </summary>
    private static string Key() => Random.Shared.Next(100000, 999999).ToString();

    [Fact]
    public async Task CustomerAndSupplier_ReadWithTheirEditIncludesAndSavedBack_KeepAddressesSitesAndProductTypes()
    {
        await using var client = await server.ConnectClientAsync();
        var key = Key();
        var customers = client.Get<ICustomerService>();
        var suppliers = new ApiSupplierService(client.Get<IApiClient>());
        var sites = new ApiEggProducerSiteService(client.Get<IApiClient>(), client.Events);

        var customerId = await customers.AddAsync(new Customer
        {
            Code = "CM" + key, Name = "Cliente " + key, IsActive = true,
            CustomerAddresses =
            [
                new CustomerAddress { CustomerAddressTypeCode = CustomerAddressTypeCode.Fiscal, Name = "Sede", Address = "Rua 1" },
                new CustomerAddress { CustomerAddressTypeCode = CustomerAddressTypeCode.Shipping, Name = "Armazém", Address = "Rua 2" }
            ]
        });
        var supplierId = await suppliers.SaveAsync(new Supplier
        {
            Code = "FM" + key, Name = "Fornecedor " + key,
            SupplierProductTypes = [new SupplierProductType { ProductTypeId = ProductType.RawEggId }, new SupplierProductType { ProductTypeId = ProductType.PackingMaterialId }]
        });
        // The site is created on its own and tied to the supplier only by SupplierId, yet it must
        // still come back under the supplier's EggProducerSites after the supplier is saved.
        await sites.AddAsync(new EggProducerSite { Code = "3PT" + key, EggProducerTypeCode = EggProducerTypeCode.External, SupplierId = supplierId, IsActive = true });

        var customer = await customers.FindByIdAsync(customerId, CustomerUtil.EditIncludes);
        customer.Name = "Cliente editado " + key;
        await customers.SaveAsync(customer);
        var supplier = await suppliers.FindByIdAsync(supplierId, SupplierUtil.EditIncludes);
        supplier!.Name = "Fornecedor editado " + key;
        // Adding a third product type to the list that was read back makes the save keep the two
        // existing rows and insert one, so three codes are expected at the end.
        supplier.SupplierProductTypes!.Add(new SupplierProductType { ProductTypeId = ProductType.ConsumableId });
        await suppliers.SaveAsync(supplier);

        customer = await customers.FindByIdAsync(customerId, CustomerUtil.EditIncludes);
        supplier = await suppliers.FindByIdAsync(supplierId, SupplierUtil.EditIncludes);
        // Order() sorts before comparing, so the assert does not depend on the order in which the
        // server returns rows; the same holds for the product type and permission checks.
        Assert.Equal(["Armazém", "Sede"], customer.CustomerAddresses!.Select(a => a.Name).Order());
        Assert.Equal("3PT" + key, Assert.Single(supplier!.EggProducerSites!).Code);
        Assert.Equal([ProductType.ConsumableCode, ProductType.PackingMaterialCode, ProductType.RawEggCode], supplier.SupplierProductTypes!.Select(t => t.ProductType!.Code).Order());
    }

    [Fact]
    public async Task UserAndRole_ReadWithTheirEditIncludesAndSavedBack_KeepRolesAndPermissions()
    {
        await using var client = await server.ConnectClientAsync();
        var key = Key();
        var roles = new ApiRoleService(client.Get<IApiClient>(), client.Events);
        var users = new ApiUserService(client.Get<IApiClient>(), client.Events);
        var roleId = await roles.AddAsync(new Role
        {
            Name = "Compras " + key,
            RolePermissions = [new RolePermission { PermissionCode = Permission.AccessBackoffice.Code }, new RolePermission { PermissionCode = Permission.AccessApi.Code }]
        });
        // The PIN is 9 followed by the key, seven digits unique to this run.
        var userId = await users.AddAsync(new User { Username = "m" + key, Name = "Utilizador " + key, Password = "segredo", PinCode = "9" + key, UserRoles = [new UserRole { RoleId = roleId }] });

        var role = await roles.FindByIdAsync(roleId, RoleUtil.EditIncludes);
        role.Name = "Compras editado " + key;
        await roles.SaveAsync(role);
        var user = await users.FindByIdAsync(userId, UserUtil.EditIncludes);
        user!.Name = "Utilizador editado " + key;
        await users.SaveAsync(user);

        role = await roles.FindByIdAsync(roleId, RoleUtil.EditIncludes);
        user = await users.FindByIdAsync(userId, UserUtil.EditIncludes);
        Assert.Equal([Permission.AccessApi.Code, Permission.AccessBackoffice.Code], role.RolePermissions.Select(p => p.PermissionCode).Order());
        Assert.Equal(roleId, Assert.Single(user!.UserRoles!).Role!.Id);
        // With null as the second argument, the user's own PIN is found; passing the user's id
        // makes the same PIN report as free, so that id is left out of the check.
        Assert.True(await users.PinCodeExistsAsync("9" + key, null));
        Assert.False(await users.PinCodeExistsAsync("9" + key, userId));
    }
}
