/*
 * Implements IApiHub on the client side by sending each interface call over one SignalR
 * HubConnection. Every method passes its arguments, in order, to InvokeAsync under a hub method
 * name identical to its own name, and hands back the resulting task without awaiting it or adding
 * any logic. The only state is the connection supplied at construction, which all calls share, and
 * under SignalR's client rules it has to be started before any method is called.
 * CallbackProviderRegistration gathers several IDisposable registrations so they can be released
 * with one Dispose call, and it collects any failures into a single exception.
 */
using Bralebex.Core.Dtos;
using Bralebex.Core.Interfaces;
using Microsoft.AspNetCore.SignalR;
using Microsoft.AspNetCore.SignalR.Client;
using System;
using System.Threading.Tasks;

namespace Bralebex.Client.Proxies;

public static partial class HubConnectionExtensions
{
    private sealed partial class GeneratedIApiHub : IApiHub
    {
        /// <summary>
        /// The one connection that every proxy method in this class sends through. The class only
        /// reads it; nothing here starts, stops or disposes it, so its lifetime belongs to whoever
        /// created it.
        /// </summary>
        private readonly HubConnection connection;

        /// <summary>
        /// The connection is stored without a null check, so a null connection only shows up as a
        /// NullReferenceException on the first proxy call, not here.
        /// </summary>
        internal GeneratedIApiHub(HubConnection connection)
        {
            this.connection = connection;
        }

        /// <summary>
        /// The non-generic InvokeAsync still waits for the hub method to finish, not just for the
        /// message to be sent. An error thrown on the server faults the returned task with a
        /// HubException, so callers should await it to observe failures.
        /// </summary>
        public Task Cache_ClearServerCacheAsync()
        {
            return connection.InvokeAsync("Cache_ClearServerCacheAsync");
        }

        /// <summary>
        /// InvokeAsync&lt;T&gt; turns the hub's completion result into T using the connection's
        /// configured hub protocol. Here that is a Guid, so the server's return value must be
        /// serializable as one.
        /// </summary>
        public Task<Guid> Release_GetInstanceIdAsync()
        {
            return connection.InvokeAsync<Guid>("Release_GetInstanceIdAsync");
        }

        public Task<SemanticVersionDto> Release_GetServerVersionAsync()
        {
            return connection.InvokeAsync<SemanticVersionDto>("Release_GetServerVersionAsync");
        }

        /// <summary>
        /// Takes no arguments and yields a SemanticVersionDto. ApplyServerUpdateAsync below takes a
        /// SemanticVersionDto as its single argument, so a value returned here can be passed
        /// straight to it.
        /// </summary>
        public Task<SemanticVersionDto> Release_CheckForServerUpdatesAsync()
        {
            return connection.InvokeAsync<SemanticVersionDto>("Release_CheckForServerUpdatesAsync");
        }

        /// <summary>
        /// The version object is sent as the single hub argument, and the bool that comes back is
        /// the hub method's own return value, passed through unchanged.
        /// </summary>
        public Task<bool> Release_ApplyServerUpdateAsync(SemanticVersionDto version)
        {
            return connection.InvokeAsync<bool>("Release_ApplyServerUpdateAsync", version);
        }

        /// <summary>
        /// Each proxy method returns the task from InvokeAsync directly rather than awaiting it, so
        /// there is no extra async state machine and exceptions from the connection surface when
        /// the caller awaits.
        /// </summary>
        public Task<System.Collections.Generic.List<Guid>> Hub_GetConnectedTerminalIdsAsync()
        {
            return connection.InvokeAsync<System.Collections.Generic.List<Guid>>("Hub_GetConnectedTerminalIdsAsync");
        }

        /// <summary>
        /// SignalR binds arguments to the server method by position, not by name, so the username
        /// must stay ahead of the password here and must match the parameter order on the hub.
        /// </summary>
        public Task<AuthLoginResult> Auth_Login(string username, string password)
        {
            return connection.InvokeAsync<AuthLoginResult>("Auth_Login", username, password);
        }

        /// <summary>
        /// A single-string variant of login that returns the same AuthLoginResult type, so callers
        /// can handle both login paths the same way.
        /// </summary>
        public Task<AuthLoginResult> Auth_LoginWithPinCode(string pinCode)
        {
            return connection.InvokeAsync<AuthLoginResult>("Auth_LoginWithPinCode", pinCode);
        }

        public Task<Bralebex.Core.Licensing.LicenseInformation> Licensing_GetLicenseInformationAsync()
        {
            return connection.InvokeAsync<Bralebex.Core.Licensing.LicenseInformation>("Licensing_GetLicenseInformationAsync");
        }

        /// <summary>
        /// The certificate string is sent as-is as the only argument. The updated
        /// LicenseInformation comes back in the same call, so no separate
        /// GetLicenseInformationAsync round trip is needed afterwards.
        /// </summary>
        public Task<Bralebex.Core.Licensing.LicenseInformation> Licensing_InstallLicenseFileAsync(string certificate)
        {
            return connection.InvokeAsync<Bralebex.Core.Licensing.LicenseInformation>("Licensing_InstallLicenseFileAsync", certificate);
        }

        /// <summary>
        /// The result type is nullable, so callers must handle a null entity. The includes array is
        /// serialized as given, and what its entries mean is decided by the hub.
        /// </summary>
        public Task<Bralebex.Core.Entities.BOM?> BOM_FindByIdAsync(Guid id, string[] includes)
        {
            return connection.InvokeAsync<Bralebex.Core.Entities.BOM?>("BOM_FindByIdAsync", id, includes);
        }

        /// <summary>
        /// The includeDeleted flag is just forwarded. Whether deleted rows appear in the list is
        /// decided entirely on the server side.
        /// </summary>
        public Task<System.Collections.Generic.List<Bralebex.Core.Entities.BOM>> BOM_GetAllAsync(string[] includes, bool includeDeleted)
        {
            return connection.InvokeAsync<System.Collections.Generic.List<Bralebex.Core.Entities.BOM>>("BOM_GetAllAsync", includes, includeDeleted);
        }

        public Task<System.Collections.Generic.List<Bralebex.Core.Entities.BOM>> BOM_GetByProductIdAsync(Guid productId, string[] includes)
        {
            return connection.InvokeAsync<System.Collections.Generic.List<Bralebex.Core.Entities.BOM>>("BOM_GetByProductIdAsync", productId, includes);
        }

        /// <summary>
        /// Add and Update send the whole entity and both return a Guid from the hub. Delete returns
        /// a bool instead, so the three write methods report their results differently.
        /// </summary>
        public Task<Guid> BOM_AddAsync(Bralebex.Core.Entities.BOM bom)
        {
            return connection.InvokeAsync<Guid>("BOM_AddAsync", bom);
        }

        public Task<Guid> BOM_UpdateAsync(Bralebex.Core.Entities.BOM bom)
        {
            return connection.InvokeAsync<Guid>("BOM_UpdateAsync", bom);
        }

        public Task<bool> BOM_DeleteAsync(Bralebex.Core.Entities.BOM bom)
        {
            return connection.InvokeAsync<bool>("BOM_DeleteAsync", bom);
        }

        public Task<Bralebex.Core.Entities.Carrier?> Carrier_FindByIdAsync(Guid id, string[] includes)
        {
            return connection.InvokeAsync<Bralebex.Core.Entities.Carrier?>("Carrier_FindByIdAsync", id, includes);
        }

        public Task<Bralebex.Core.Entities.Carrier?> Carrier_FindByCodeAsync(string code, string[] includes)
        {
            return connection.InvokeAsync<Bralebex.Core.Entities.Carrier?>("Carrier_FindByCodeAsync", code, includes);
        }

        public Task<Bralebex.Core.Entities.Carrier?> Carrier_FindByVatNumberAsync(string vatNumber, string[] includes)
        {
            return connection.InvokeAsync<Bralebex.Core.Entities.Carrier?>("Carrier_FindByVatNumberAsync", vatNumber, includes);
        }

        /// <summary>
        /// The arguments go in the order search, filter, includes, includeDeleted. Reordering them
        /// here without changing the hub would bind values to the wrong server parameters, or fail
        /// if their types do not line up.
        /// </summary>
        public Task<System.Collections.Generic.List<Bralebex.Core.Entities.Carrier>> Carrier_GetAllAsync(string search, Bralebex.Core.Filters.CarrierFilter filter, string[] includes, bool includeDeleted)
        {
            return connection.InvokeAsync<System.Collections.Generic.List<Bralebex.Core.Entities.Carrier>>("Carrier_GetAllAsync", search, filter, includes, includeDeleted);
        }

        /// <summary>
        /// pageNumber and pageSize pass through without any checks. For example, a zero or negative
        /// page size reaches the hub unchanged, and any validation or clamping happens there. The
        /// list parameter is named serializableOrderCriterion here but orderCriteria elsewhere,
        /// which does not matter because binding is positional.
        /// </summary>
        public Task<Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.Carrier>> Carrier_GetPaginatedAsync(int pageNumber, int pageSize, string search, Bralebex.Core.Filters.CarrierFilter filter, System.Collections.Generic.List<Bralebex.Core.Common.SerializableOrderCriterion> serializableOrderCriterion, string[] includes)
        {
            return connection.InvokeAsync<Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.Carrier>>("Carrier_GetPaginatedAsync", pageNumber, pageSize, search, filter, serializableOrderCriterion, includes);
        }

        /// <summary>
        /// First, Last, Next and Previous all take the same order-criteria list and includes. Next
        /// and Previous also take the id of the current record, placed before the criteria.
        /// </summary>
        public Task<Bralebex.Core.Entities.Carrier?> Carrier_GetFirstAsync(System.Collections.Generic.List<Bralebex.Core.Common.SerializableOrderCriterion> orderCriteria, string[] includes)
        {
            return connection.InvokeAsync<Bralebex.Core.Entities.Carrier?>("Carrier_GetFirstAsync", orderCriteria, includes);
        }

        public Task<Bralebex.Core.Entities.Carrier?> Carrier_GetLastAsync(System.Collections.Generic.List<Bralebex.Core.Common.SerializableOrderCriterion> orderCriteria, string[] includes)
        {
            return connection.InvokeAsync<Bralebex.Core.Entities.Carrier?>("Carrier_GetLastAsync", orderCriteria, includes);
        }

        /// <summary>
        /// The currentId is sent first, then the criteria and includes. A null result, allowed by
        /// the nullable return type, is something callers stepping through records must handle.
        /// </summary>
        public Task<Bralebex.Core.Entities.Carrier?> Carrier_GetNextAsync(Guid currentId, System.Collections.Generic.List<Bralebex.Core.Common.SerializableOrderCriterion> orderCriteria, string[] includes)
        {
            return connection.InvokeAsync<Bralebex.Core.Entities.Carrier?>("Carrier_GetNextAsync", currentId, orderCriteria, includes);
        }

        public Task<Bralebex.Core.Entities.Carrier?> Carrier_GetPreviousAsync(Guid currentId, System.Collections.Generic.List<Bralebex.Core.Common.SerializableOrderCriterion> orderCriteria, string[] includes)
        {
            return connection.InvokeAsync<Bralebex.Core.Entities.Carrier?>("Carrier_GetPreviousAsync", currentId, orderCriteria, includes);
        }

        public Task<Guid> Carrier_AddAsync(Bralebex.Core.Entities.Carrier carrier)
        {
            return connection.InvokeAsync<Guid>("Carrier_AddAsync", carrier);
        }

        public Task<Guid> Carrier_UpdateAsync(Bralebex.Core.Entities.Carrier carrier)
        {
            return connection.InvokeAsync<Guid>("Carrier_UpdateAsync", carrier);
        }

        public Task<bool> Carrier_DeleteAsync(Bralebex.Core.Entities.Carrier carrier)
        {
            return connection.InvokeAsync<bool>("Carrier_DeleteAsync", carrier);
        }

        /// <summary>
        /// Unlike the other lookups, this return type is not marked nullable and takes no
        /// arguments. The nullable annotation is only a compile-time hint, though, so it does not
        /// stop a null result from being deserialized.
        /// </summary>
        public Task<Bralebex.Core.Entities.Company> Company_GetAsync()
        {
            return connection.InvokeAsync<Bralebex.Core.Entities.Company>("Company_GetAsync");
        }

        public Task<Guid> Company_UpdateAsync(Bralebex.Core.Entities.Company company)
        {
            return connection.InvokeAsync<Guid>("Company_UpdateAsync", company);
        }

        /// <summary>
        /// The only configuration read that takes an includes array. The update below sends the
        /// whole configuration object back and returns a Guid.
        /// </summary>
        public Task<Bralebex.Core.Entities.BackofficeConfiguration> BackofficeConfiguration_GetAsync(string[] includes)
        {
            return connection.InvokeAsync<Bralebex.Core.Entities.BackofficeConfiguration>("BackofficeConfiguration_GetAsync", includes);
        }

        public Task<Guid> BackofficeConfiguration_UpdateAsync(Bralebex.Core.Entities.BackofficeConfiguration configuration)
        {
            return connection.InvokeAsync<Guid>("BackofficeConfiguration_UpdateAsync", configuration);
        }

        /// <summary>
        /// Looks up a Series for a given document type id. The result is nullable, so callers need
        /// a fallback when the hub returns none.
        /// </summary>
        public Task<Bralebex.Core.Entities.Series?> BackofficeConfiguration_GetDefaultSeriesAsync(Guid documentTypeId)
        {
            return connection.InvokeAsync<Bralebex.Core.Entities.Series?>("BackofficeConfiguration_GetDefaultSeriesAsync", documentTypeId);
        }

        public Task<Bralebex.Core.Entities.BackofficeWorkstation?> BackofficeWorkstation_FindByIdAsync(Guid workstationId)
        {
            return connection.InvokeAsync<Bralebex.Core.Entities.BackofficeWorkstation?>("BackofficeWorkstation_FindByIdAsync", workstationId);
        }

        /// <summary>
        /// The machine identifier is passed as a plain string, and a list comes back, so more than
        /// one workstation per machine can be returned.
        /// </summary>
        public Task<System.Collections.Generic.List<Bralebex.Core.Entities.BackofficeWorkstation>> BackofficeWorkstation_GetByMachineIdAsync(string machineId)
        {
            return connection.InvokeAsync<System.Collections.Generic.List<Bralebex.Core.Entities.BackofficeWorkstation>>("BackofficeWorkstation_GetByMachineIdAsync", machineId);
        }

        public Task<System.Collections.Generic.List<Bralebex.Core.Entities.BackofficeWorkstation>> BackofficeWorkstation_GetAllAsync()
        {
            return connection.InvokeAsync<System.Collections.Generic.List<Bralebex.Core.Entities.BackofficeWorkstation>>("BackofficeWorkstation_GetAllAsync");
        }

        /// <summary>
        /// The only workstation write in this proxy is a single Save call returning a Guid, rather
        /// than separate Add and Update calls as for the other entities.
        /// </summary>
        public Task<Guid> BackofficeWorkstation_SaveAsync(Bralebex.Core.Entities.BackofficeWorkstation workstation)
        {
            return connection.InvokeAsync<Guid>("BackofficeWorkstation_SaveAsync", workstation);
        }

        /// <summary>
        /// Countries are looked up by a two-letter code string rather than by Guid, and the string
        /// is forwarded without any length or case check.
        /// </summary>
        public Task<Bralebex.Core.Entities.Country?> Country_FindByIso2Async(string iso2, string[] includes)
        {
            return connection.InvokeAsync<Bralebex.Core.Entities.Country?>("Country_FindByIso2Async", iso2, includes);
        }

        public Task<System.Collections.Generic.List<Bralebex.Core.Entities.Country>> Country_GetAllAsync(string[] includes, bool includeDeleted)
        {
            return connection.InvokeAsync<System.Collections.Generic.List<Bralebex.Core.Entities.Country>>("Country_GetAllAsync", includes, includeDeleted);
        }

        public Task<Bralebex.Core.Entities.Customer?> Customer_FindByIdAsync(Guid id, string[] includes)
        {
            return connection.InvokeAsync<Bralebex.Core.Entities.Customer?>("Customer_FindByIdAsync", id, includes);
        }

        public Task<Bralebex.Core.Entities.Customer?> Customer_FindByCodeAsync(string code, string[] includes)
        {
            return connection.InvokeAsync<Bralebex.Core.Entities.Customer?>("Customer_FindByCodeAsync", code, includes);
        }

        public Task<Bralebex.Core.Entities.Customer?> Customer_FindByVatNumberAsync(string vatNumber, string[] includes)
        {
            return connection.InvokeAsync<Bralebex.Core.Entities.Customer?>("Customer_FindByVatNumberAsync", vatNumber, includes);
        }

        public Task<System.Collections.Generic.List<Bralebex.Core.Entities.Customer>> Customer_GetAllAsync(string search, Bralebex.Core.Filters.CustomerFilter filter, string[] includes, bool includeDeleted)
        {
            return connection.InvokeAsync<System.Collections.Generic.List<Bralebex.Core.Entities.Customer>>("Customer_GetAllAsync", search, filter, includes, includeDeleted);
        }

        /// <summary>
        /// Same argument layout as the Carrier paginated call: page number, page size, search,
        /// filter, order criteria, includes. A PaginatedResult wrapper comes back instead of a bare
        /// list.
        /// </summary>
        public Task<Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.Customer>> Customer_GetPaginatedAsync(int pageNumber, int pageSize, string search, Bralebex.Core.Filters.CustomerFilter filter, System.Collections.Generic.List<Bralebex.Core.Common.SerializableOrderCriterion> orderCriteria, string[] includes)
        {
            return connection.InvokeAsync<Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.Customer>>("Customer_GetPaginatedAsync", pageNumber, pageSize, search, filter, orderCriteria, includes);
        }

        public Task<Bralebex.Core.Entities.Customer?> Customer_GetFirstAsync(System.Collections.Generic.List<Bralebex.Core.Common.SerializableOrderCriterion> orderCriteria, string[] includes)
        {
            return connection.InvokeAsync<Bralebex.Core.Entities.Customer?>("Customer_GetFirstAsync", orderCriteria, includes);
        }

        public Task<Bralebex.Core.Entities.Customer?> Customer_GetLastAsync(System.Collections.Generic.List<Bralebex.Core.Common.SerializableOrderCriterion> orderCriteria, string[] includes)
        {
            return connection.InvokeAsync<Bralebex.Core.Entities.Customer?>("Customer_GetLastAsync", orderCriteria, includes);
        }

        public Task<Bralebex.Core.Entities.Customer?> Customer_GetNextAsync(Guid currentId, System.Collections.Generic.List<Bralebex.Core.Common.SerializableOrderCriterion> orderCriteria, string[] includes)
        {
            return connection.InvokeAsync<Bralebex.Core.Entities.Customer?>("Customer_GetNextAsync", currentId, orderCriteria, includes);
        }

        public Task<Bralebex.Core.Entities.Customer?> Customer_GetPreviousAsync(Guid currentId, System.Collections.Generic.List<Bralebex.Core.Common.SerializableOrderCriterion> orderCriteria, string[] includes)
        {
            return connection.InvokeAsync<Bralebex.Core.Entities.Customer?>("Customer_GetPreviousAsync", currentId, orderCriteria, includes);
        }

        public Task<Guid> Customer_AddAsync(Bralebex.Core.Entities.Customer customer)
        {
            return connection.InvokeAsync<Guid>("Customer_AddAsync", customer);
        }

        public Task<Guid> Customer_UpdateAsync(Bralebex.Core.Entities.Customer customer)
        {
            return connection.InvokeAsync<Guid>("Customer_UpdateAsync", customer);
        }

        public Task<bool> Customer_DeleteAsync(Bralebex.Core.Entities.Customer customer)
        {
            return connection.InvokeAsync<bool>("Customer_DeleteAsync", customer);
        }

        /// <summary>
        /// The whole customer list goes to the hub in one invocation and one SaveManyResult comes
        /// back, so a large list is sent as one message rather than one call per customer.
        /// </summary>
        public Task<SaveManyResult> Customer_SaveManyAsync(System.Collections.Generic.List<Bralebex.Core.Entities.Customer> customers)
        {
            return connection.InvokeAsync<SaveManyResult>("Customer_SaveManyAsync", customers);
        }

        /// <summary>
        /// Although this is a logging call, InvokeAsync still waits for the hub to finish. Awaiting
        /// it costs a full round trip, and server errors still fault the task.
        /// </summary>
        public Task Diagnostics_LogPerfTraceAsync(Bralebex.Core.Diagnostics.PerfTrace.PerfTraceResult perfTraceResult)
        {
            return connection.InvokeAsync("Diagnostics_LogPerfTraceAsync", perfTraceResult);
        }

        /// <summary>
        /// The LogLevel enum, the optional exception DTO and the message are sent in that order. A
        /// null exception is sent as a null argument, not left out.
        /// </summary>
        public Task Diagnostics_LogAsync(Microsoft.Extensions.Logging.LogLevel logLevel, ExceptionDto? exception, string message)
        {
            return connection.InvokeAsync("Diagnostics_LogAsync", logLevel, exception, message);
        }

        public Task<System.Collections.Generic.List<Bralebex.Core.Entities.DocumentLease>> DocumentLease_GetActiveAsync()
        {
            return connection.InvokeAsync<System.Collections.Generic.List<Bralebex.Core.Entities.DocumentLease>>("DocumentLease_GetActiveAsync");
        }

        public Task<Bralebex.Core.Entities.DocumentLease?> DocumentLease_FindByDocumentIdAsync(Guid documentId)
        {
            return connection.InvokeAsync<Bralebex.Core.Entities.DocumentLease?>("DocumentLease_FindByDocumentIdAsync", documentId);
        }

        /// <summary>
        /// The ttl TimeSpan is serialized by the hub protocol along with both ids. The nullable
        /// result means a normal acquire can come back empty, whereas ForceAcquireAsync below is
        /// declared to always return a lease.
        /// </summary>
        public Task<Bralebex.Core.Entities.DocumentLease?> DocumentLease_AcquireAsync(Guid id, Guid terminalId, TimeSpan ttl)
        {
            return connection.InvokeAsync<Bralebex.Core.Entities.DocumentLease?>("DocumentLease_AcquireAsync", id, terminalId, ttl);
        }

        /// <summary>
        /// The lease object itself is sent back, not just its id. A caller should therefore pass
        /// the lease it last received from Acquire, ForceAcquire or a previous Renew.
        /// </summary>
        public Task<Bralebex.Core.Entities.DocumentLease> DocumentLease_RenewAsync(Bralebex.Core.Entities.DocumentLease documentLease, TimeSpan ttl)
        {
            return connection.InvokeAsync<Bralebex.Core.Entities.DocumentLease>("DocumentLease_RenewAsync", documentLease, ttl);
        }

        /// <summary>
        /// Releasing sends the full lease and returns the hub's bool as is, so callers should check
        /// it to know whether the release took effect.
        /// </summary>
        public Task<bool> DocumentLease_ReleaseAsync(Bralebex.Core.Entities.DocumentLease documentLease)
        {
            return connection.InvokeAsync<bool>("DocumentLease_ReleaseAsync", documentLease);
        }

        /// <summary>
        /// Same arguments as AcquireAsync, in the same order, but the declared return type is not
        /// nullable.
        /// </summary>
        public Task<Bralebex.Core.Entities.DocumentLease> DocumentLease_ForceAcquireAsync(Guid documentId, Guid terminalId, TimeSpan ttl)
        {
            return connection.InvokeAsync<Bralebex.Core.Entities.DocumentLease>("DocumentLease_ForceAcquireAsync", documentId, terminalId, ttl);
        }

        public Task<System.Collections.Generic.List<Bralebex.Core.Entities.Document>> Document_GetAllAsync(string search, Bralebex.Core.Filters.DocumentFilter filter, string[] includes, bool includeDeleted)
        {
            return connection.InvokeAsync<System.Collections.Generic.List<Bralebex.Core.Entities.Document>>("Document_GetAllAsync", search, filter, includes, includeDeleted);
        }

        /// <summary>
        /// Returns only a count for the filter, which lets callers size lists or pages without
        /// downloading the documents themselves.
        /// </summary>
        public Task<int> Document_GetCountAsync(Bralebex.Core.Filters.DocumentFilter filter, bool includeDeleted)
        {
            return connection.InvokeAsync<int>("Document_GetCountAsync", filter, includeDeleted);
        }

        public Task<System.Collections.Generic.List<Bralebex.Core.Entities.Document>> Document_GetDocumentWithRelatedList(Guid id, string[] includes)
        {
            return connection.InvokeAsync<System.Collections.Generic.List<Bralebex.Core.Entities.Document>>("Document_GetDocumentWithRelatedList", id, includes);
        }

        /// <summary>
        /// Sends the full document list in one call and returns no value. Completion of the task is
        /// the only signal that the hub method finished.
        /// </summary>
        public Task Document_SyncManyAsync(System.Collections.Generic.List<Bralebex.Core.Entities.Document> documents)
        {
            return connection.InvokeAsync("Document_SyncManyAsync", documents);
        }

        /// <summary>
        /// Both ids are nullable Guids, and a null value is sent as a null argument rather than
        /// being dropped. The result is a nullable DateTime, so callers must handle a missing date.
        /// </summary>
        public Task<DateTime?> Document_GetLastDateAsync(Guid? documentTypeId, Guid? seriesId)
        {
            return connection.InvokeAsync<DateTime?>("Document_GetLastDateAsync", documentTypeId, seriesId);
        }

        public Task<DateTime?> Document_GetLastUpdatedAtAsync(Guid? seriesId, Guid? destinationLocationId, bool includeDeleted)
        {
            return connection.InvokeAsync<DateTime?>("Document_GetLastUpdatedAtAsync", seriesId, destinationLocationId, includeDeleted);
        }

        /// <summary>
        /// The timestamp comes first, followed by the same series, location and deleted-flag
        /// arguments used by GetLastUpdatedAtAsync. This lets a caller feed the timestamp from that
        /// method straight into this one.
        /// </summary>
        public Task<System.Collections.Generic.List<Bralebex.Core.Entities.Document>> Document_GetUpdatedSinceAsync(DateTime dateTime, Guid? seriesId, Guid? destinationLocationId, string[] includes, bool includeDeleted)
        {
            return connection.InvokeAsync<System.Collections.Generic.List<Bralebex.Core.Entities.Document>>("Document_GetUpdatedSinceAsync", dateTime, seriesId, destinationLocationId, includes, includeDeleted);
        }

        public Task<Bralebex.Core.Entities.Document?> Document_FindByIdAsync(Guid documentId, string[] includes)
        {
            return connection.InvokeAsync<Bralebex.Core.Entities.Document?>("Document_FindByIdAsync", documentId, includes);
        }

        /// <summary>
        /// Looks up a single nullable Document by a production batch id rather than by the
        /// document's own id.
        /// </summary>
        public Task<Bralebex.Core.Entities.Document?> Document_FindByProductionBatchIdAsync(Guid productionBatchId, string[] includes)
        {
            return connection.InvokeAsync<Bralebex.Core.Entities.Document?>("Document_FindByProductionBatchIdAsync", productionBatchId, includes);
        }
    }

    /// <summary>
    /// Disposes a fixed set of registrations as one unit. Each one is disposed even if an earlier
    /// one throws, and repeat calls do nothing.
    /// </summary>
    private sealed class CallbackProviderRegistration : IDisposable
    {
        /// <summary>
        /// Nullable because Dispose clears it. A null value marks the instance as already disposed.
        /// </summary>
        private IDisposable[]? registrations;

        /// <summary>
        /// With params, separate arguments are packed into a new array. If the caller passes an
        /// array directly, that same array reference is kept, and an explicit null array makes
        /// Dispose a no-op from the start.
        /// </summary>
        public CallbackProviderRegistration(params IDisposable[] registrations)
        {
            this.registrations = registrations;
        }

        public void Dispose()
        {
            // A second call to Dispose reaches this return, since the array was cleared on the
            // first call. That also applies when the first call threw.
            if (registrations is null)
            {
                return;
            }

            // The list is created only when the first failure happens, so a run where every
            // registration disposes cleanly allocates nothing.
            System.Collections.Generic.List<Exception>? exceptions = null;
            foreach (var registration in registrations)
            {
                // Each Dispose call is wrapped on its own so one failure cannot skip the rest. For
                // example, with three registrations where the second throws, the first and third
                // are still disposed, and one AggregateException with a single inner exception is
                // thrown. A null element inside the array is handled the same way: its
                // NullReferenceException is caught and collected.
                try
                {
                    registration.Dispose();
                }
                catch (Exception ex)
                {
                    (exceptions ??= new()).Add(ex);
                }
            }

            // The array is cleared before any exception is thrown, so a caller retrying Dispose
            // after a failure does not dispose the same registrations twice.
            registrations = null;
            if (exceptions is not null)
            {
                // Every collected failure is kept as an inner exception of the AggregateException,
                // in the order the registrations were disposed.
                throw new AggregateException(exceptions);
            }
        }
    }
}
