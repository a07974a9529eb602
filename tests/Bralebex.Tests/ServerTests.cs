/*
 * Drives a running server through the shared ServerFixture: hub calls go through connections from
 * ConnectClientAsync, and REST calls go through the fixture's HttpClient. The tests cover login by
 * password and by PIN, egg graders created over the hub and read back over REST, and change
 * notices passing from one connection to another. They also check that an unverifiable licence
 * file is refused. Every test in the collection shares one fixture, so each test uses its own
 * entity codes and checks only for its own records.
 */
using System.Net;
using System.Net.Http.Json;
using Bralebex.Core.Auth;
using Bralebex.Core.Dtos;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Licensing;
using Bralebex.Events.Events;
using Microsoft.AspNetCore.SignalR;

namespace Bralebex.Tests;

/// <summary>
/// The server's hub and REST endpoints, reached as the clients reach them.
/// </summary>
[Collection(ServerCollection.Name)]
public class ServerTests(ServerFixture server)
{
    [Fact]
    public async Task HubLogin_ReturnsTheUser_ByPasswordOrPin_AndRefusesAWrongPassword()
    {
        // await using disposes the connection when the test ends, even if an assertion fails.
        await using var client = await server.ConnectClientAsync();

        var login = await client.Hub.Auth_Login("sa", "bralebex");
        // The PIN must belong to the same user as the password login, since the ids are compared
        // below.
        var pinLogin = await client.Hub.Auth_LoginWithPinCode("1234");
        var refused = await client.Hub.Auth_Login("sa", "wrong");

        Assert.Equal("sa", login.User!.Username);
        Assert.False(string.IsNullOrEmpty(login.Token));
        Assert.Equal(login.User.Id, pinLogin.User!.Id);
        // The null-conditional accepts either a null answer or an answer that carries no user.
        Assert.Null(refused?.User);
    }

    [Fact]
    public async Task RestLogin_ReturnsAToken_AndRefusesABadPassword()
    {
        // The login model is posted as JSON to a path relative to the fixture client's base
        // address.
        var ok = await server.Http.PostAsJsonAsync("Auth/login", new LoginModel { Username = "sa", Password = "bralebex" });
        var refused = await server.Http.PostAsJsonAsync("Auth/login", new LoginModel { Username = "sa", Password = "wrong" });

        Assert.Equal(HttpStatusCode.OK, ok.StatusCode);
        // A JWT: header, claims and signature.
        Assert.Equal(3, (await ok.Content.ReadAsStringAsync()).Split('.').Length);
        // A wrong password gets 401, not an empty 200.
        Assert.Equal(HttpStatusCode.Unauthorized, refused.StatusCode);
    }

    [Fact]
    public async Task EggGraderCreatedThroughTheHub_IsListedAndFoundByRest_AnUnknownOneIsNotFound()
    {
        await using var client = await server.ConnectClientAsync();
        // The packing centre is made first because the grader is created under it.
        var grader = await client.CreateEggGraderAsync("REST1", await client.CreatePackingCentreAsync("PCREST"));

        var all = await server.Http.GetFromJsonAsync<List<EggGraderDto>>("api/v1/egg-graders");
        var byCode = await server.Http.GetFromJsonAsync<EggGraderDto>("api/v1/egg-graders/REST1");
        // GetAsync is used rather than GetFromJsonAsync, which throws on a non-success status, so
        // the 404 can be checked.
        var unknown = await server.Http.GetAsync("api/v1/egg-graders/NOSUCHGRADER");

        // Contains rather than an exact list, because graders made by other tests sharing the
        // server are listed too.
        Assert.Contains(all!, g => g.Id == grader.Id && g.Code == "REST1");
        Assert.Equal(grader.Id, byCode!.Id);
        Assert.Equal(HttpStatusCode.NotFound, unknown.StatusCode);
    }

    /// <summary>
    /// Also the client's side of it: the second ApiClient's hub callbacks raise the change in its
    /// own event store.
    /// </summary>
    [Fact]
    public async Task WriteByOneConnection_ReachesAnotherAsCreatedAndUpdatedCallbacks()
    {
        await using var writer = await server.ConnectClientAsync();
        await using var reader = await server.ConnectClientAsync();
        // Recorders are set up before any write so no callback can arrive unseen.
        using var created = reader.Record<EntityCreatedEvent<Customer, Guid>>();
        using var updated = reader.Record<EntityUpdatedEvent<Customer, Guid>>();
        var customers = writer.Get<ICustomerService>();

        var customer = new Customer { Code = "NOTICE1", Name = "Cliente avisado", IsActive = true };
        // AddAsync returns the new id, which is stored so that UpdateAsync and the event filters
        // target this customer.
        customer.Id = await customers.AddAsync(customer);
        await created.WaitForAsync(e => e.EntityId == customer.Id);

        customer.Name = "Cliente alterado";
        await customers.UpdateAsync(customer);
        await updated.WaitForAsync(e => e.EntityId == customer.Id);
    }

    [Fact]
    public async Task DeleteRefusedByTheService_ReachesNoOtherConnection()
    {
        await using var writer = await server.ConnectClientAsync();
        await using var reader = await server.ConnectClientAsync();
        var deleted = new List<Guid>();
        // The handler can run off the test's thread, so the list is only touched under a lock,
        // here and at the final check.
        using var registration = reader.Events.RegisterHandler<EntityDeletedEvent<Customer, Guid>>(e => { lock (deleted) deleted.Add(e.EntityId); });
        using var created = reader.Record<EntityCreatedEvent<Customer, Guid>>();
        var customers = writer.Get<ICustomerService>();

        // No customer has this id, so the service deletes nothing and answers false.
        var missing = new Customer { Id = Guid.NewGuid(), Code = "NODELETE1", Name = "Cliente inexistente" };
        Assert.False(await customers.DeleteAsync(missing));

        // The reader gets a later notice, so an earlier Deleted notice would have arrived by now.
        var later = new Customer { Code = "NODELETE2", Name = "Cliente seguinte", IsActive = true };
        later.Id = await customers.AddAsync(later);
        await created.WaitForAsync(e => e.EntityId == later.Id);

        // Id is nullable, so its value is taken for the comparison.
        lock (deleted) Assert.DoesNotContain(missing.Id.Value, deleted);
    }

    [Fact]
    public async Task Licence_AFileThatCannotBeVerifiedIsRefused_AndNoValidLicenceIsReported()
    {
        await using var client = await server.ConnectClientAsync();

        // The body cannot be verified, and the hub reports the refusal to the caller as a
        // HubException.
        await Assert.ThrowsAsync<HubException>(() => client.Hub.Licensing_InstallLicenseFileAsync("-----BEGIN LICENSE-----\nAAAA\n-----END LICENSE-----"));
        var information = await client.Hub.Licensing_GetLicenseInformationAsync();

        // After the refusal no licence is in force: the server is read-only, with an empty id and
        // no expiry.
        Assert.Equal(LicenseOperatingMode.ReadOnly, information.OperatingMode);
        Assert.Equal(Guid.Empty, information.LicenseId);
        Assert.Null(information.EffectiveExpiry);
    }
}
