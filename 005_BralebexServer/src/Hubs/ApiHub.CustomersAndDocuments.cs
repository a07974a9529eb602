/*
 * Exposes SignalR hub methods that hand each client request to a service or store held in a field
 * and send its result back to the caller. After a create, update, delete, status change, save or
 * lease change succeeds, most of these methods also notify every other connected client through
 * Clients.Others with the affected id or lease, so open lists elsewhere can refresh. The BOM,
 * backoffice configuration, workstation, country, diagnostics and sync methods send no
 * notification. Sort orders arrive as SerializableOrderCriterion DTOs and are turned into order
 * criteria typed to the entity before being passed on, so first/last/next/previous navigation and
 * paging follow the order the client picked.
 */
using Bralebex.Core.Interfaces;
using Bralebex.Core.Entities;
using Bralebex.Core.Common;
using Bralebex.Core.Filters;
using System.Runtime;
using Microsoft.AspNetCore.SignalR;
using Microsoft.Extensions.Logging;
using static Bralebex.Core.Diagnostics.PerfTrace;
using Bralebex.Core.Dtos;
using Bralebex.Core.ValueObjects;
using System.ComponentModel.DataAnnotations;

namespace Bralebex.Server.Hubs
{
    public partial class ApiHub : Hub<IApiHubClient>, IApiHub
    {

        #region Carriers
        public async Task<Carrier?> Carrier_GetNextAsync(Guid currentId, List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
        {
			// Each serializable criterion becomes a Carrier-typed criterion; when the client sends
			// no list, orderCriteria stays null rather than empty, and the service decides the
			// default order.
			var orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Carrier>(soc)).ToList();
            // The carrier after currentId under the given order comes back, or null, which the
            // caller receives as is.
            var carrier = await _carrierService.GetNextAsync(currentId, orderCriteria, includes);
            return carrier;
        }

        public async Task<Carrier?> Carrier_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
        {
			// Same conversion as in Carrier_GetNextAsync, so stepping forward and back over the
			// same criteria walks one consistent sequence.
			var orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Carrier>(soc)).ToList();
            var carrier = await _carrierService.GetPreviousAsync(currentId, orderCriteria, includes);
            return carrier;
        }

        /// <summary>
        /// The service assigns and returns the new id; only after that await completes are other
        /// clients told about it.
        /// </summary>
        public async Task<Guid> Carrier_AddAsync(Carrier carrier)
        {
            var id = await _carrierService.AddAsync(carrier);
            // Others leaves out the calling connection, which gets the id through the return value
            // instead; the notify task is not awaited, so the caller is answered without waiting
            // for the broadcast to go out.
            Clients.Others.Carrier_Created(id);
            return id;
        }

        public async Task<Guid> Carrier_UpdateAsync(Carrier carrier)
        {
            var id = await _carrierService.UpdateAsync(carrier);
            Clients.Others.Carrier_Updated(id);
            return id;
        }

        public async Task<bool> Carrier_DeleteAsync(Carrier carrier)
        {
            // Other clients are told of the deletion only when the service returns true; on false
            // nothing is broadcast and false goes back to the caller.
            var result = await _carrierService.DeleteAsync(carrier);
            // carrier.Id!.Value throws InvalidOperationException if the carrier sent has no Id,
            // and that happens after the delete has already been done.
            if (result)
                Clients.Others.Carrier_Deleted(carrier.Id!.Value);
            return result;
        }
        #endregion

        #region Companies
        /// <summary>
        /// The company is read without an id or includes, so the service returns a single company
        /// record or null.
        /// </summary>
        public async Task<Company?> Company_GetAsync()
        {
            var company = await _companyService.GetAsync();
            return company;
        }

        public async Task<Guid> Company_UpdateAsync(Company company)
        {
            // The id returned by the service, not one taken from the company sent, is what other
            // clients receive.
            var id = await _companyService.UpdateAsync(company);
            Clients.Others.Company_Updated(id);
            return id;
        }
        #endregion

        #region BOMs
        public async Task<BOM?> BOM_FindByIdAsync(Guid id, string[]? includes = null)
        {
            var bom = await _bomService.FindByIdAsync(id, includes);
            return bom;
        }

        public async Task<List<BOM>> BOM_GetAllAsync(string[]? includes = null, bool includeDeleted = false)
        {
            var boms = await _bomService.GetAllAsync(includes, includeDeleted);
            return boms;
        }

        public async Task<List<BOM>> BOM_GetByProductIdAsync(Guid productId, string[]? includes = null)
        {
            var boms = await _bomService.GetByProductIdAsync(productId, includes);
            return boms;
        }

        /// <summary>
        /// BOM additions, updates and deletions are not broadcast, so other clients see them only
        /// when they read again.
        /// </summary>
        public async Task<Guid> BOM_AddAsync(BOM bom)
        {
            var id = await _bomService.AddAsync(bom);
            return id;
        }

        public async Task<Guid> BOM_UpdateAsync(BOM bom)
        {
            var id = await _bomService.UpdateAsync(bom);
            return id;
        }

        public async Task<bool> BOM_DeleteAsync(BOM bom)
        {
            var result = await _bomService.DeleteAsync(bom);
            return result;
        }
        #endregion

        #region BackofficeConfiguration
        public async Task<BackofficeConfiguration?> BackofficeConfiguration_GetAsync(string[]? includes = null)
        {
            var configuration = await _backofficeConfigurationService.GetAsync(includes);
            return configuration;
        }

        public async Task<Guid> BackofficeConfiguration_UpdateAsync(BackofficeConfiguration configuration)
        {
            var id = await _backofficeConfigurationService.UpdateAsync(configuration);
            return id;
        }

        /// <summary>
        /// The default series for a document type comes from the backoffice configuration; null is
        /// passed straight back when there is none.
        /// </summary>
        public async Task<Series?> BackofficeConfiguration_GetDefaultSeriesAsync(Guid documentTypeId)
        {
            var series = await _backofficeConfigurationService.GetDefaultSeriesAsync(documentTypeId);
            return series;
        }
        #endregion

        #region BackofficeWorkstation
        public async Task<BackofficeWorkstation?> BackofficeWorkstation_FindByIdAsync(Guid workstationId)
        {
            var workstation = await _backofficeWorkstationService.FindByIdAsync(workstationId);
            return workstation;
        }

        public async Task<List<BackofficeWorkstation>> BackofficeWorkstation_GetByMachineIdAsync(string machineId)
        {
            var workstations = await _backofficeWorkstationService.GetByMachineIdAsync(machineId);
            return workstations;
        }

        public async Task<List<BackofficeWorkstation>> BackofficeWorkstation_GetAllAsync()
        {
            var workstations = await _backofficeWorkstationService.GetAllAsync();
            return workstations;
        }

        /// <summary>
        /// A single save call covers the workstation whether or not it already exists, and the id
        /// the service returns is sent back with no notification.
        /// </summary>
        public async Task<Guid> BackofficeWorkstation_SaveAsync(BackofficeWorkstation workstation)
        {
            var id = await _backofficeWorkstationService.SaveAsync(workstation);
            return id;
        }
        #endregion

        #region Countries
        public async Task<Country?> Country_FindByIso2Async(string iso2, string[]? includes = null)
        {
            var country = await _countryService.FindByIso2Async(iso2, includes);
            return country;
        }

        public async Task<List<Country>> Country_GetAllAsync(string[]? includes = null, bool includeDeleted = false)
        {
            var countries = await _countryService.GetAllAsync(includes, includeDeleted);
            return countries;
        }
        #endregion

        #region Customers
        public async Task<Customer?> Customer_FindByIdAsync(Guid id, string[]? includes = null)
        {
            var customer = await _customerService.FindByIdAsync(id, includes);
            return customer;
        }

        public async Task<Customer?> Customer_FindByCodeAsync(string code, string[]? includes = null)
        {
            var customer = await _customerService.FindByCodeAsync(code, includes);
            return customer;
        }

        public async Task<Customer?> Customer_FindByVatNumberAsync(string vatNumber, string[]? includes = null)
        {
            var customer = await _customerService.FindByVatNumberAsync(vatNumber, includes);
            return customer;
        }

        /// <summary>
        /// search, filter, includes and includeDeleted are handed to the service unchanged; with
        /// all defaults left, it sees null, null, null and false.
        /// </summary>
        public async Task<List<Customer>> Customer_GetAllAsync(string? search = null, CustomerFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
        {
            var customers = await _customerService.GetAllAsync(search, filter, includes, includeDeleted);
            return customers;
        }

        /// <summary>
        /// pageNumber and pageSize go to the service unchecked, so their range and whether
        /// numbering starts at 0 or 1 are the service's rules; the same order conversion applies as
        /// for navigation.
        /// </summary>
        public async Task<PaginatedResult<Customer>> Customer_GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, CustomerFilter? filter = null, List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
        {
			var orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Customer>(soc)).ToList();
            var result = await _customerService.GetPaginatedAsync(pageNumber, pageSize, search, filter, orderCriteria, includes);
            return result;
        }

        public async Task<Customer?> Customer_GetFirstAsync(List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
        {
			// First, last, next and previous all turn the criteria into Customer-typed criteria
			// the same way, so a record browser moving through customers keeps one order
			// throughout.
			var orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Customer>(soc)).ToList();
            var customer = await _customerService.GetFirstAsync(orderCriteria, includes);
            return customer;
        }

        public async Task<Customer?> Customer_GetLastAsync(List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
        {
			var orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Customer>(soc)).ToList();
            var customer = await _customerService.GetLastAsync(orderCriteria, includes);
            return customer;
        }

        public async Task<Customer?> Customer_GetNextAsync(Guid currentId, List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
        {
			var orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Customer>(soc)).ToList();
            // currentId marks the position in the chosen order; null means the service found no
            // customer after it.
            var customer = await _customerService.GetNextAsync(currentId, orderCriteria, includes);
            return customer;
        }

        public async Task<Customer?> Customer_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
        {
			var orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Customer>(soc)).ToList();
            var customer = await _customerService.GetPreviousAsync(currentId, orderCriteria, includes);
            return customer;
        }

        public async Task<Guid> Customer_AddAsync(Customer customer)
        {
            var id = await _customerService.AddAsync(customer);
            // Other clients are told only of the new id and must fetch the customer themselves.
            Clients.Others.Customer_Created(id);
            return id;
        }

        public async Task<Guid> Customer_UpdateAsync(Customer customer)
        {
            var id = await _customerService.UpdateAsync(customer);
            Clients.Others.Customer_Updated(id);
            return id;
        }

        public async Task<bool> Customer_DeleteAsync(Customer customer)
        {
            var result = await _customerService.DeleteAsync(customer);
            // Customer_Deleted is sent only when the service reports success, and
            // customer.Id!.Value throws if the customer sent has no Id.
            if (result)
                Clients.Others.Customer_Deleted(customer.Id!.Value);
            return result;
        }

        public async Task<SaveManyResult> Customer_SaveManyAsync(List<Customer> customers)
        {
            // The service sorts the saved customers into CreatedIds and UpdatedIds; both lists go
            // out in one Customers_Changed message instead of one message per customer.
            var result = await _customerService.SaveManyAsync(customers);

            // Notify other clients about changes
            Clients.Others.Customers_Changed(result.CreatedIds, result.UpdatedIds, []);

            // Send result to caller
            return result;
        }
        #endregion

        #region Diagnostics
        /// <summary>
        /// The trace is handed to the diagnostics service; nothing is returned beyond completion,
        /// and the caller sees any exception the service throws.
        /// </summary>
        public async Task Diagnostics_LogPerfTraceAsync(PerfTraceResult perfTraceResult)
        {
            await _diagnosticsService.LogPerfTraceAsync(perfTraceResult);
        }
        #endregion

        #region DocumentLeases
        /// <summary>
        /// Leases come from _documentLeaseStore rather than from a service.
        /// </summary>
        public async Task<List<DocumentLease>> DocumentLease_GetActiveAsync()
        {
            var leases = await _documentLeaseStore.GetActiveAsync();
            return leases;
        }

        public async Task<DocumentLease?> DocumentLease_FindByDocumentIdAsync(Guid documentId)
        {
            var lease = await _documentLeaseStore.FindByDocumentIdAsync(documentId);
            return lease;
        }

        /// <summary>
        /// ttl sets how long the lease runs; when the store returns null, no lease was given,
        /// nothing is broadcast and null goes back to the caller.
        /// </summary>
        public async Task<DocumentLease?> DocumentLease_AcquireAsync(Guid documentId, Guid terminalId, TimeSpan ttl)
        {
            var lease = await _documentLeaseStore.AcquireAsync(documentId, terminalId, ttl);
            if (lease != null)
            {
                Clients.Others.DocumentLease_Created(lease);
            }
            return lease;
        }

        public async Task<DocumentLease?> DocumentLease_RenewAsync(DocumentLease documentLease, TimeSpan ttl)
        {
            // The lease the store returns, not the one the client sent, is broadcast and returned,
            // so others see whatever the store changed, such as the new expiry.
            var lease = await _documentLeaseStore.RenewAsync(documentLease, ttl);
            if (lease != null)
            {
                Clients.Others.DocumentLease_Updated(lease);
            }
            return lease;
        }

        public async Task<bool> DocumentLease_ReleaseAsync(DocumentLease documentLease)
        {
            // The store returns only a bool here, so the lease the client sent is what
            // Document_Deleted broadcasts when the release succeeds.
            var result = await _documentLeaseStore.ReleaseAsync(documentLease);
            if (result)
            {
                Clients.Others.DocumentLease_Deleted(documentLease);
            }
            return result;
        }

        /// <summary>
        /// Other clients get the same DocumentLease_Created message for a forced acquisition as for
        /// an ordinary one, so they cannot tell the two apart.
        /// </summary>
        public async Task<DocumentLease?> DocumentLease_ForceAcquireAsync(Guid documentId, Guid terminalId, TimeSpan ttl)
        {
            var lease = await _documentLeaseStore.ForceAcquireAsync(documentId, terminalId, ttl);
            if (lease != null)
            {
                Clients.Others.DocumentLease_Created(lease);
            }
            return lease;
        }
        #endregion

        #region Documents
        public async Task<List<Document>> Document_GetAllAsync(string? search = null, DocumentFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
        {
            var documents = await _documentService.GetAllAsync(search, filter, includes, includeDeleted);
            return documents;
        }

        /// <summary>
        /// Here filter cannot be null, unlike in Document_GetAllAsync, so a client must always send
        /// one.
        /// </summary>
        public async Task<int> Document_GetCountAsync(DocumentFilter filter, bool includeDeleted = false)
        {
            var count = await _documentService.GetCountAsync(filter, includeDeleted);
            return count;
        }

        /// <summary>
        /// For a document id the service returns a list of documents rather than a single one.
        /// </summary>
        public async Task<List<Document>> Document_GetDocumentWithRelatedList(Guid id, string[]? includes = null)
        {
            var documents = await _documentService.GetDocumentWithRelatedList(id, includes);
            return documents;
        }

        /// <summary>
        /// The status is given as a code string; Document_Updated goes out only after the service
        /// call completes, so a call that throws notifies no one.
        /// </summary>
        public async Task Document_SetDocumentStatusAsync(Guid documentId, string documentStatusCode)
        {
            await _documentService.SetDocumentStatusAsync(documentId, documentStatusCode);
            Clients.Others.Document_Updated(documentId);
        }

        public async Task<Guid> Document_SaveDocumentAsync(Document document)
        {
            // isNew is read before the save, so a document sent with no Id counts as new even if
            // the save fills in an Id. A document with Id null leads to Document_Created, and one
            // with an Id set leads to Document_Updated.
            var isNew = !document.Id.HasValue;
            var documentId = await _documentService.SaveDocumentAsync(document);

            if (isNew)
            {
                Clients.Others.Document_Created(documentId);
            }
            else
            {
                Clients.Others.Document_Updated(documentId);
            }

            return documentId;
        }

        /// <summary>
        /// Sync sends no notification to other clients, unlike Document_SaveDocumentAsync.
        /// </summary>
        public async Task Document_SyncManyAsync(List<Document> documents)
        {
            foreach (var document in documents)
            {
                // Each id is written to the console before the batch is handed on; a document with
                // no Id prints an empty id, because Nullable<Guid>.ToString returns an empty
                // string when there is no value.
                Console.WriteLine("Synching document " + document.Id.ToString());
            }

            // The whole list goes to the service in one call after the logging loop.
            await _documentService.SyncManyAsync(documents);
        }
        #endregion

        #region Documents - Queries
        /// <summary>
        /// Either filter may be null; the meaning of a null filter is left to the service, and null
        /// comes back when it finds no date.
        /// </summary>
        public async Task<DateTime?> Document_GetLastDateAsync(Guid? documentTypeId, Guid? seriesId)
        {
            var lastDate = await _documentService.GetLastDateAsync(documentTypeId, seriesId);
            return lastDate;
        }

        /// <summary>
        /// The filters are the same as in Document_GetUpdatedSinceAsync, so a client can read the
        /// latest update time and then fetch only the documents changed since then.
        /// </summary>
        public async Task<DateTime?> Document_GetLastUpdatedAtAsync(Guid? seriesId = null, Guid? destinationLocationId = null, bool includeDeleted = false)
        {
            var lastDate = await _documentService.GetLastUpdatedAtAsync(seriesId, destinationLocationId, includeDeleted);
            return lastDate;
        }

        public async Task<List<Document>> Document_GetUpdatedSinceAsync(DateTime dateTime, Guid? seriesId, Guid? destinationLocationId = null, string[]? includes = null, bool includeDeleted = false)
        {
            // All five arguments are passed through unchanged; includeDeleted lets a caller also
            // get documents marked deleted.
            var documents = await _documentService.GetUpdatedSinceAsync(dateTime, seriesId, destinationLocationId, includes, includeDeleted);
            return documents;
        }

        public async Task<Document?> Document_FindByIdAsync(Guid id, string[]? includes = null)
        {
            var document = await _documentService.FindByIdAsync(id, includes);
            return document;
        }

        public async Task<Document?> Document_FindByProductionBatchIdAsync(Guid productionBatchId, string[]? includes = null)
        {
            // A document is found through the production batch it is linked to; null goes back
            // when the service finds none.
            var document = await _documentService.FindByProductionBatchIdAsync(productionBatchId, includes);
            return document;
        }

        public async Task<Document?> Document_FindByBarcodeAsync(string barcode, string[]? includes = null)
        {
            // The barcode string is passed as received, and null is returned when no document
            // matches.
            var document = await _documentService.FindByBarcodeAsync(barcode, includes);
            return document;
        }

        public async Task<Document?> Document_FindByRelatedDocumentIdAsync(Guid id, string[]? includes = null)
        {
            // A document is looked up through a related document's id, and the service's single
            // result or null is returned.
            var document = await _documentService.FindByRelatedDocumentIdAsync(id, includes);
            return document;
        }
        #endregion
    }
}
