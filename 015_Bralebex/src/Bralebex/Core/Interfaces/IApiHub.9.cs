/*
 * Declares the single asynchronous contract through which clients call the server. Every member
 * returns a Task, and members are grouped by entity or concern under a name prefix such as
 * Customer_ or ProductionRun_. Most entity groups repeat one shape: lookups by id or code whose
 * result may be null, list queries with optional search text, a typed filter, navigation includes
 * and an includeDeleted switch, UpdatedSince queries for incremental sync, paged queries, and
 * First/Last/Next/Previous stepping under caller-chosen ordering. Most writes take a whole entity
 * and answer with a Guid. Several groups model workflows spread over many calls, such as document
 * leases and production runs, where each step is addressed by the run id.
 */
using Bralebex.Core.Common;
using static Bralebex.Core.Diagnostics.PerfTrace;
using Bralebex.Core.Dtos;
using Bralebex.Core.Entities;
using Bralebex.Core.Enums;
using Bralebex.Core.Filters;
using Bralebex.Core.Licensing;
using Bralebex.Core.ValueObjects;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Bralebex.Core.Interfaces;

/// <summary>
/// No member takes a CancellationToken, so a caller cannot cancel a call that is already running
/// through this contract. Any timeout or abort has to be handled by whatever transport implements
/// it. Optional parameters are declared with defaults, so any implementation and any proxy must
/// keep the same parameter order and defaults. Otherwise positional calls would silently bind to
/// the wrong argument.
/// </summary>
public interface IApiHub
{
    #region Cache

    /// <summary>
    /// Takes no key, entity type or scope argument, so the contract can only express clearing the
    /// server cache as a whole. There is no result value, so the caller knows the clear finished
    /// only when the task completes.
    /// </summary>
    Task Cache_ClearServerCacheAsync();

    #endregion

    #region Release

    /// <summary>
    /// Takes no argument and returns a Guid for the server instance. A caller can keep this value
    /// and compare it on later calls to notice that it is now talking to a different instance.
    /// </summary>
    Task<Guid> Release_GetInstanceIdAsync();
    Task<SemanticVersionDto> Release_GetServerVersionAsync();
    /// <summary>
    /// The nullable result is how the server reports that no newer version is available. A non-null
    /// value has the same SemanticVersionDto type that Release_ApplyServerUpdateAsync accepts, so
    /// the usual order is to check first and then pass the returned version on to apply.
    /// </summary>
    Task<SemanticVersionDto?> Release_CheckForServerUpdatesAsync();
    /// <summary>
    /// Takes the target version explicitly rather than applying whatever is newest, so the version
    /// the caller was shown is the one requested. The bool result reports the outcome.
    /// Release_GetServerVersionAsync can be called afterwards to read the version actually running.
    /// </summary>
    Task<bool> Release_ApplyServerUpdateAsync(SemanticVersionDto version);

    #endregion

    #region Hub

    /// <summary>
    /// Returns only ids, not Terminal entities. A caller that needs names or settings has to
    /// resolve each id through Terminal_FindByIdAsync or match it against Terminal_GetAllAsync.
    /// </summary>
    Task<List<Guid>> Hub_GetConnectedTerminalIdsAsync();

    #endregion

    #region Auth

    /// <summary>
    /// Both login paths return the same AuthLoginResult type, so callers can handle the result of
    /// either one with the same code.
    /// </summary>
    Task<AuthLoginResult> Auth_Login(string username, string password);
    /// <summary>
    /// Identifies the user from the pin code alone, with no username. For this to resolve a single
    /// account, pins must not repeat across users; User_PinCodeExistsAsync exists to check that
    /// when a pin is assigned.
    /// </summary>
    Task<AuthLoginResult> Auth_LoginWithPinCode(string pinCode);

    #endregion

    #region Licensing

    /// <summary>
    /// Takes no argument; the result describes the license currently installed on the server.
    /// </summary>
    Task<LicenseInformation> Licensing_GetLicenseInformationAsync();
    /// <summary>
    /// The certificate travels as a string. The call returns the LicenseInformation that results
    /// from the install, so the caller can show the new state without a separate
    /// Licensing_GetLicenseInformationAsync call.
    /// </summary>
    Task<LicenseInformation> Licensing_InstallLicenseFileAsync(string certificate);

    #endregion

    #region BOM

    /// <summary>
    /// includes names related data to load along with the record. It defaults to null, which leaves
    /// the choice of related data to the implementation. The nullable result must be checked,
    /// because an unknown id can come back as null.
    /// </summary>
    Task<BOM?> BOM_FindByIdAsync(Guid id, string[]? includes = null);
    /// <summary>
    /// includeDeleted defaults to false, so deleted bills of materials are left out of the list
    /// unless the caller asks for them.
    /// </summary>
    Task<List<BOM>> BOM_GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    /// <summary>
    /// Returns a list rather than a single record, so one product can have more than one BOM. An
    /// empty list is a valid answer.
    /// </summary>
    Task<List<BOM>> BOM_GetByProductIdAsync(Guid productId, string[]? includes = null);
    /// <summary>
    /// Add and Update both answer with the Guid of the stored BOM, so callers can take the id from
    /// the result rather than rely on what they passed in.
    /// </summary>
    Task<Guid> BOM_AddAsync(BOM bom);
    Task<Guid> BOM_UpdateAsync(BOM bom);
    /// <summary>
    /// Takes the whole entity rather than an id. The bool result is the only signal of whether the
    /// delete took effect.
    /// </summary>
    Task<bool> BOM_DeleteAsync(BOM bom);

    #endregion

    #region Carrier

    Task<Carrier?> Carrier_FindByIdAsync(Guid id, string[]? includes = null);
    Task<Carrier?> Carrier_FindByCodeAsync(string code, string[]? includes = null);
    Task<Carrier?> Carrier_FindByVatNumberAsync(string vatNumber, string[]? includes = null);
    /// <summary>
    /// Combines free-text search with a typed CarrierFilter and returns the full matching list
    /// without paging. For large sets, Carrier_GetPaginatedAsync is the bounded alternative.
    /// </summary>
    Task<List<Carrier>> Carrier_GetAllAsync(string? search = null, CarrierFilter? filter = null, string[]? includes = null, bool includeDeleted = false);
    /// <summary>
    /// The ordering parameter here is named serializableOrderCriterion, while most other paged
    /// queries call it orderCriteria. Callers that use C# named arguments must spell it this way
    /// for this method.
    /// </summary>
    Task<PaginatedResult<Carrier>> Carrier_GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, CarrierFilter? filter = null, List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null);
    /// <summary>
    /// First and Last pick the ends of the carrier set under the given ordering. Next and Previous
    /// step from currentId under that same ordering.
    /// </summary>
    Task<Carrier?> Carrier_GetFirstAsync(List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<Carrier?> Carrier_GetLastAsync(List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    /// <summary>
    /// To step consistently through records, pass the same orderCriteria that produced currentId. A
    /// different ordering gives a different neighbour. The nullable result covers running off
    /// either end.
    /// </summary>
    Task<Carrier?> Carrier_GetNextAsync(Guid currentId, List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<Carrier?> Carrier_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    /// <summary>
    /// Add and Update are separate calls here, unlike groups that offer only a Save, so the caller
    /// decides whether the carrier is new.
    /// </summary>
    Task<Guid> Carrier_AddAsync(Carrier carrier);
    Task<Guid> Carrier_UpdateAsync(Carrier carrier);
    Task<bool> Carrier_DeleteAsync(Carrier carrier);

    #endregion

    #region Company

    /// <summary>
    /// Takes no id, so the contract exposes one company record. The nullable result allows for a
    /// server where no company has been stored yet.
    /// </summary>
    Task<Company?> Company_GetAsync();
    /// <summary>
    /// Returns the Guid of the saved company. There is no Add, so creating and changing the record
    /// both go through this call.
    /// </summary>
    Task<Guid> Company_UpdateAsync(Company company);

    #endregion

    #region BackofficeConfiguration

    /// <summary>
    /// Like Company_GetAsync, there is no id: one configuration record is read, optionally with
    /// related data named in includes, and it may be null.
    /// </summary>
    Task<BackofficeConfiguration?> BackofficeConfiguration_GetAsync(string[]? includes = null);
    /// <summary>
    /// The configuration is written as a whole entity. Default series choices read back by
    /// BackofficeConfiguration_GetDefaultSeriesAsync live on this same configuration.
    /// </summary>
    Task<Guid> BackofficeConfiguration_UpdateAsync(BackofficeConfiguration configuration);

    /// <summary>
    /// Returns the configured default series for the given document type, or <c>null</c> when no
    /// default has been explicitly set via <see cref="BackofficeConfiguration.DefaultSeriesIds"/>.
    /// </summary>
    Task<Series?> BackofficeConfiguration_GetDefaultSeriesAsync(Guid documentTypeId);

    #endregion

    #region BackofficeWorkstation

    Task<BackofficeWorkstation?> BackofficeWorkstation_FindByIdAsync(Guid workstationId);
    /// <summary>
    /// Returns a list for one machine id, so one machine can carry several workstation records, and
    /// callers must not assume a single match.
    /// </summary>
    Task<List<BackofficeWorkstation>> BackofficeWorkstation_GetByMachineIdAsync(string machineId);
    Task<List<BackofficeWorkstation>> BackofficeWorkstation_GetAllAsync();
    /// <summary>
    /// There is only a Save here, with no separate Add or Update, so the same call serves new and
    /// existing workstations and returns the stored id.
    /// </summary>
    Task<Guid> BackofficeWorkstation_SaveAsync(BackofficeWorkstation workstation);

    #endregion

    #region Country

    /// <summary>
    /// Looks up a country by its two-letter ISO 3166-1 code, for example "PT" or "DE", rather than
    /// by Guid.
    /// </summary>
    Task<Country?> Country_FindByIso2Async(string iso2, string[]? includes = null);
    Task<List<Country>> Country_GetAllAsync(string[]? includes = null, bool includeDeleted = false);

    #endregion

    #region Customer

    /// <summary>
    /// Customer lookups come in three forms: by Guid, by code and by VAT number. Each returns a
    /// nullable single record, so a miss must be handled by the caller.
    /// </summary>
    Task<Customer?> Customer_FindByIdAsync(Guid id, string[]? includes = null);
    Task<Customer?> Customer_FindByCodeAsync(string code, string[]? includes = null);
    Task<Customer?> Customer_FindByVatNumberAsync(string vatNumber, string[]? includes = null);
    Task<List<Customer>> Customer_GetAllAsync(string? search = null, CustomerFilter? filter = null, string[]? includes = null, bool includeDeleted = false);
    /// <summary>
    /// Paging is one-based or zero-based according to the implementation. pageSize bounds how many
    /// customers one call returns, and the PaginatedResult wraps that page.
    /// </summary>
    Task<PaginatedResult<Customer>> Customer_GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, CustomerFilter? filter = null, List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<Customer?> Customer_GetFirstAsync(List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<Customer?> Customer_GetLastAsync(List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<Customer?> Customer_GetNextAsync(Guid currentId, List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<Customer?> Customer_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    /// <summary>
    /// Add, Update and Delete act on one customer at a time. Customer_SaveManyAsync is the batch
    /// path.
    /// </summary>
    Task<Guid> Customer_AddAsync(Customer customer);
    Task<Guid> Customer_UpdateAsync(Customer customer);
    Task<bool> Customer_DeleteAsync(Customer customer);
    /// <summary>
    /// Sends a batch of customers in one call and returns a SaveManyResult rather than a list of
    /// ids, so per-batch outcomes are read from that result type.
    /// </summary>
    Task<SaveManyResult> Customer_SaveManyAsync(List<Customer> customers);

    #endregion

    #region Diagnostics

    /// <summary>
    /// Lets a client push a PerfTraceResult it collected, from the PerfTrace type imported with
    /// using static, to the server. There is no return value.
    /// </summary>
    Task Diagnostics_LogPerfTraceAsync(PerfTraceResult perfTraceResult);
    /// <summary>
    /// Uses LogLevel from Microsoft.Extensions.Logging, so client log entries carry the same
    /// severity scale as server logging. The exception travels as an ExceptionDto and may be null
    /// for plain messages.
    /// </summary>
    Task Diagnostics_LogAsync(LogLevel logLevel, ExceptionDto? exception, string message);

    #endregion

    #region DocumentLease

    /// <summary>
    /// Lists the leases the server treats as active. A caller can show which documents are held,
    /// and by whom, without asking about each document.
    /// </summary>
    Task<List<DocumentLease>> DocumentLease_GetActiveAsync();
    /// <summary>
    /// Returns the lease for one document, or null when the server has none to report for it.
    /// </summary>
    Task<DocumentLease?> DocumentLease_FindByDocumentIdAsync(Guid documentId);
    /// <summary>
    /// Asks for a lease on a document for a terminal, lasting ttl. The nullable result means the
    /// request can be refused. The returned lease object is what DocumentLease_RenewAsync and
    /// DocumentLease_ReleaseAsync expect later, so callers should keep it.
    /// </summary>
    Task<DocumentLease?> DocumentLease_AcquireAsync(Guid id, Guid terminalId, TimeSpan ttl);
    /// <summary>
    /// Takes the lease object from an earlier acquire or renew, along with a new ttl. Renewal has
    /// to happen before the previous ttl runs out for the holder to keep the lease. The result may
    /// be null when renewal is refused.
    /// </summary>
    Task<DocumentLease?> DocumentLease_RenewAsync(DocumentLease documentLease, TimeSpan ttl);
    /// <summary>
    /// Ends a lease identified by the lease object itself. The bool result reports whether the
    /// release took effect.
    /// </summary>
    Task<bool> DocumentLease_ReleaseAsync(DocumentLease documentLease);
    /// <summary>
    /// Has the same arguments as DocumentLease_AcquireAsync, but as a separate forced path. Callers
    /// pick it explicitly rather than having an ordinary acquire take over another holder's lease.
    /// </summary>
    Task<DocumentLease?> DocumentLease_ForceAcquireAsync(Guid documentId, Guid terminalId, TimeSpan ttl);

    #endregion

    #region Document

    Task<List<Document>> Document_GetAllAsync(string? search = null, DocumentFilter? filter = null, string[]? includes = null, bool includeDeleted = false);
    /// <summary>
    /// Counts with the same DocumentFilter and includeDeleted switch as Document_GetAllAsync but
    /// without loading rows. It suits totals and badges where the list itself is not needed.
    /// </summary>
    Task<int> Document_GetCountAsync(DocumentFilter? filter = null, bool includeDeleted = false);
    /// <summary>
    /// Returns a list for a single id, so the answer holds the document together with documents
    /// related to it rather than just one record.
    /// </summary>
    Task<List<Document>> Document_GetDocumentWithRelatedList(Guid id, string[]? includes = null);
    /// <summary>
    /// Pushes a batch of documents to the server with no result value. Unlike
    /// Document_SaveDocumentAsync, no ids come back.
    /// </summary>
    Task Document_SyncManyAsync(List<Document> documents);
    /// <summary>
    /// Both arguments are nullable, so the last date can be asked for across all types, all series,
    /// or one specific type and series. The result is null when nothing matches.
    /// </summary>
    Task<DateTime?> Document_GetLastDateAsync(Guid? documentTypeId, Guid? seriesId);
    /// <summary>
    /// Pairs with Document_GetUpdatedSinceAsync for incremental sync. A caller reads the newest
    /// change timestamp, stores it, and later passes it as dateTime to fetch only documents changed
    /// since then.
    /// </summary>
    Task<DateTime?> Document_GetLastUpdatedAtAsync(Guid? seriesId = null, Guid? destinationLocationId = null, bool includeDeleted = false);
    /// <summary>
    /// seriesId has no default and must always be passed, even as null, while
    /// destinationLocationId, includes and includeDeleted are optional. includeDeleted lets a sync
    /// also receive deletions.
    /// </summary>
    Task<List<Document>> Document_GetUpdatedSinceAsync(DateTime dateTime, Guid? seriesId, Guid? destinationLocationId = null, string[]? includes = null, bool includeDeleted = false);
    Task<Document?> Document_FindByIdAsync(Guid documentId, string[]? includes = null);
    Task<Document?> Document_FindByProductionBatchIdAsync(Guid productionBatchId, string[]? includes = null);
    Task<Document?> Document_FindByBarcodeAsync(string barcode, string[]? includes = null);
    Task<Document?> Document_FindByRelatedDocumentIdAsync(Guid id, string[]? includes = null);
    Task<PaginatedResult<Document>> Document_GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, DocumentFilter? filter = null, List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    /// <summary>
    /// Document navigation is scoped to a document type and a series, both required, so stepping
    /// never crosses into another series. Next and Previous also take currentId, and should use the
    /// same ordering as the call that produced it.
    /// </summary>
    Task<Document?> Document_GetFirstAsync(Guid documentTypeId, Guid seriesId, List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<Document?> Document_GetLastAsync(Guid documentTypeId, Guid seriesId, List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<Document?> Document_GetNextAsync(Guid documentTypeId, Guid seriesId, Guid currentId, List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<Document?> Document_GetPreviousAsync(Guid documentTypeId, Guid seriesId, Guid currentId, List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    /// <summary>
    /// The new status is given by its code string, not by a DocumentStatus id. Valid codes are
    /// those returned by DocumentStatus_GetAllAsync, and DocumentTypeDocumentStatusMapping shows
    /// which apply to which document type.
    /// </summary>
    Task Document_SetDocumentStatusAsync(Guid documentId, string documentStatusCode);
    /// <summary>
    /// A single save path for documents, returning the stored document's Guid.
    /// </summary>
    Task<Guid> Document_SaveDocumentAsync(Document document);
    /// <summary>
    /// Moves the listed handling units to a destination location under a series, and returns a list
    /// of Guids produced by the move.
    /// </summary>
    Task<List<Guid>> Document_MoveHandlingUnitsAsync(Guid seriesId, Guid destinationLocationId, List<Guid> handlingUnitIds);
    /// <summary>
    /// These three calls take the same list of order document ids and return a dictionary keyed by
    /// those ids. One gives a fulfilled quantity, one a FulfillmentStateCode, and one a
    /// FulfillmentSummary. A caller can batch many orders in one request instead of one call per
    /// order.
    /// </summary>
    Task<Dictionary<Guid, decimal>> Document_GetFulfilledQuantitiesAsync(List<Guid> orderDocumentIds);
    Task<Dictionary<Guid, FulfillmentStateCode>> Document_GetFulfilmentStatesAsync(List<Guid> orderDocumentIds);
    Task<Dictionary<Guid, FulfillmentSummary>> Document_GetFulfilmentSummariesAsync(List<Guid> orderDocumentIds);
    /// <summary>
    /// Returns all outstanding (open/partial) order demand for products of
    /// the selected egg production systems, aggregated per
    /// (productId, locationId, workstationId, promisedDeliveryDate).
    /// Only source-document lines (not derived/returnable/corrective) are returned.
    /// </summary>
    /// <param name="minPromisedDeliveryDate">
    /// When set, only demand whose promised delivery date is on or after this
    /// date is returned.  Orders with no promised date are always excluded
    /// when this filter is active.
    /// </param>
    /// <param name="eggProductionSystemIds">
    /// egg production system ids to consider. Defaults to none.
    /// </param>
    Task<List<OutstandingOrderDemandEntry>> Document_GetOutstandingOrderDemandAsync(DateTime? minPromisedDeliveryDate = null, List<Guid>? eggProductionSystemIds = null);

    #endregion

    #region DocumentLine

    Task<List<DocumentLine>> DocumentLine_GetByDocumentIdAsync(Guid documentId, string[]? includes = null);
    /// <summary>
    /// Add and Update take a DocumentLine even though the parameter is named document.
    /// Named-argument callers must use that name.
    /// </summary>
    Task<Guid> DocumentLine_AddAsync(DocumentLine document);
    Task<Guid> DocumentLine_UpdateAsync(DocumentLine document);
    /// <summary>
    /// Reads the allocations recorded against one document line by its line id.
    /// </summary>
    Task<List<DocumentLineAllocation>> DocumentLineAllocation_GetByDocumentLineIdAsync(Guid documentLineId, string[]? includes = null);

    #endregion

    #region DocumentType

    Task<List<DocumentType>> DocumentType_GetAllAsync(string? search = null, DocumentTypeFilter? filter = null, string[]? includes = null, bool includeDeleted = false);
    /// <summary>
    /// UpdatedSince queries like this one return records changed after dateTime. includeDeleted
    /// lets a sync also learn which records were removed.
    /// </summary>
    Task<List<DocumentType>> DocumentType_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);

    #endregion

    #region DocumentStatus

    Task<List<DocumentStatus>> DocumentStatus_GetAllAsync(string[]? includes = null, bool includeDeleted = false);

    #endregion

    #region DocumentTypeDocumentStatusMapping

    Task<DocumentTypeDocumentStatusMapping?> DocumentTypeDocumentStatusMapping_FindByIdAsync(Guid id,string[]? includes = null);
    Task<List<DocumentTypeDocumentStatusMapping>> DocumentTypeDocumentStatusMapping_GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    /// <summary>
    /// Returns the status mappings for one document type. This is the per-type subset of
    /// DocumentTypeDocumentStatusMapping_GetAllAsync.
    /// </summary>
    Task<List<DocumentTypeDocumentStatusMapping>> DocumentTypeDocumentStatusMapping_GetByDocumentTypeIdAsync(Guid documentTypeId, string[]? includes = null);
    Task<List<DocumentTypeDocumentStatusMapping>> DocumentTypeDocumentStatusMapping_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);

    #endregion

    #region Driver

    /// <summary>
    /// Despite the method name, the id parameter is named seriesId. Callers using named arguments
    /// must write seriesId, and the value is matched as a driver id.
    /// </summary>
    Task<Driver?> Driver_FindByIdAsync(Guid seriesId, string[]? includes = null);
    Task<Driver?> Driver_FindByCodeAsync(string code, string[]? includes = null);
    Task<List<Driver>> Driver_GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    Task<List<Driver>> Driver_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
    /// <summary>
    /// The Driver page query takes search text but no typed filter, unlike carriers and customers.
    /// </summary>
    Task<PaginatedResult<Driver>> Driver_GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null);
    Task<Driver?> Driver_GetFirstAsync(List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<Driver?> Driver_GetLastAsync(List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<Driver?> Driver_GetNextAsync(Guid currentId, List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<Driver?> Driver_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<Guid> Driver_AddAsync(Driver driver);
    Task<Guid> Driver_UpdateAsync(Driver driver);
    Task<bool> Driver_DeleteAsync(Driver driver);
    /// <summary>
    /// Batch save for drivers. Results come back as one SaveManyResult for the whole list.
    /// </summary>
    Task<SaveManyResult> Driver_SaveManyAsync(List<Driver> drivers);

    #endregion

    #region EggGrader

    Task<List<EggGraderType>> EggGraderType_GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    Task<List<EggGraderType>> EggGraderType_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
    Task<EggGraderType?> EggGraderType_FindByIdAsync(Guid id, string[]? includes = null);

    /// <summary>
    /// Mappings link egg graders to production systems. The grader-scoped list comes from
    /// EggGraderProductionSystemMapping_GetByEggGraderIdAsync, whose id parameter is the grader's
    /// id.
    /// </summary>
    Task<List<EggGraderProductionSystemMapping>> EggGraderProductionSystemMapping_GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    Task<List<EggGraderProductionSystemMapping>> EggGraderProductionSystemMapping_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
    Task<EggGraderProductionSystemMapping?> EggGraderProductionSystemMapping_FindByIdAsync(Guid id, string[]? includes = null);
    Task<List<EggGraderProductionSystemMapping>> EggGraderProductionSystemMapping_GetByEggGraderIdAsync(Guid id , string[]? includes = null);
    Task<Guid> EggGraderProductionSystemMapping_AddAsync(EggGraderProductionSystemMapping eggGraderProductionSystemMapping);
    Task<Guid> EggGraderProductionSystemMapping_UpdateAsync(EggGraderProductionSystemMapping eggGraderProductionSystemMapping);
    Task<bool> EggGraderProductionSystemMapping_DeleteAsync(EggGraderProductionSystemMapping eggGraderProductionSystemMapping);

    Task<List<EggGrader>> EggGrader_GetAllAsync(string? search = null, EggGraderFilter? filter = null, string[]? includes = null, bool includeDeleted = false);
    Task<List<EggGrader>> EggGrader_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
    Task<PaginatedResult<EggGrader>> EggGrader_GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, EggGraderFilter? filter = null, string[]? includes = null);
    Task<EggGrader?> EggGrader_FindByIdAsync(Guid id, string[]? includes = null);
    Task<EggGrader?> EggGrader_FindByCodeAsync(string code, string[]? includes = null);
    Task<Guid> EggGrader_AddAsync(EggGrader eggGrader);
    Task<Guid> EggGrader_UpdateAsync(EggGrader eggGrader);
    Task<bool> EggGrader_DeleteAsync(EggGrader eggGrader);
    /// <summary>
    /// Loads a consumable onto one piece of equipment of a grader. The stock to draw from is
    /// identified by a StockLevelReference, the same type the production run replenishment calls
    /// use. There is no return value.
    /// </summary>
    Task EggGrader_LoadConsumableAsync(Guid eggGraderId, Guid eggGraderEquipmentId, StockLevelReference stockLevel);

    Task<List<EggGraderProduct>> EggGraderProduct_GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    /// <summary>
    /// Returns the products configured for one grader. EggGraderProduct_SaveAsync is the only write
    /// for these, handling new and existing records alike.
    /// </summary>
    Task<List<EggGraderProduct>> EggGraderProduct_GetByEggGraderIdAsync(Guid eggGraderId, string[]? includes = null);
    Task<Guid> EggGraderProduct_SaveAsync(EggGraderProduct eggGraderProduct);

    Task<List<EggDefect>> EggDefect_GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    Task<List<EggGrade>> EggGrade_GetAllAsync(string[]? includes = null, bool includeDeleted = false);

    #endregion

    #region EggProducerSite

    Task<EggProducerSite?> EggProducerSite_FindByIdAsync(Guid id, string[]? includes = null);
    Task<EggProducerSite?> EggProducerSite_FindByCodeAsync(string code, string[]? includes = null);
    Task<List<EggProducerSite>> EggProducerSite_GetAllAsync(string? search = null, EggProducerSiteFilter? filter = null, string[]? includes = null, bool includeDeleted = false);
    Task<PaginatedResult<EggProducerSite>> EggProducerSite_GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, EggProducerSiteFilter? filter = null, string[]? includes = null);
    /// <summary>
    /// Unlike most UpdatedSince queries, this one also accepts an EggProducerSiteFilter, so
    /// incremental sync of sites can be narrowed.
    /// </summary>
    Task<List<EggProducerSite>> EggProducerSite_GetUpdatedSinceAsync(DateTime dateTime, EggProducerSiteFilter? filter = null, string[]? includes = null, bool includeDeleted = false);
    Task<EggProducerSite?> EggProducerSite_GetFirstAsync(List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<EggProducerSite?> EggProducerSite_GetLastAsync(List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<EggProducerSite?> EggProducerSite_GetNextAsync(Guid currentId, List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<EggProducerSite?> EggProducerSite_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    /// <summary>
    /// Sites offer Add, Update and Save. The parameter on all four writes is named eggGrader even
    /// though it carries an EggProducerSite.
    /// </summary>
    Task<Guid> EggProducerSite_AddAsync(EggProducerSite eggGrader);
    Task<Guid> EggProducerSite_UpdateAsync(EggProducerSite eggGrader);
    Task<Guid> EggProducerSite_SaveAsync(EggProducerSite eggGrader);
    Task<bool> EggProducerSite_DeleteAsync(EggProducerSite eggGrader);

    #endregion

    #region EggProductionSystem

    Task<List<EggProductionSystem>> EggProductionSystem_GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    Task<List<EggProductionSystem>> EggProductionSystem_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);

    #endregion

    #region EggSize

    /// <summary>
    /// Egg sizes are read many ways, but the only write is EggSize_SaveAsync, so no delete is
    /// offered through this contract.
    /// </summary>
    Task<EggSize?> EggSize_FindByIdAsync(Guid id, string[]? includes = null);
    Task<List<EggSize>> EggSize_GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    Task<PaginatedResult<EggSize>> EggSize_GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null);
    Task<List<EggSize>> EggSize_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
    Task<EggSize?> EggSize_GetFirstAsync(List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<EggSize?> EggSize_GetLastAsync(List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<EggSize?> EggSize_GetNextAsync(Guid currentId, List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<EggSize?> EggSize_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<Guid> EggSize_SaveAsync(EggSize eggSize);

    #endregion

    #region Employee

    Task<Employee?> Employee_FindByIdAsync(Guid id, string[]? includes = null);
    Task<Employee?> Employee_FindByCodeAsync(string code, string[]? includes = null);
    Task<List<Employee>> Employee_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
    Task<List<Employee>> Employee_GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    Task<PaginatedResult<Employee>> Employee_GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null);
    Task<Employee?> Employee_GetFirstAsync(List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<Employee?> Employee_GetLastAsync(List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<Employee?> Employee_GetNextAsync(Guid currentId, List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<Employee?> Employee_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<Guid> Employee_AddAsync(Employee employee);
    Task<Guid> Employee_UpdateAsync(Employee employee);
    Task<bool> Employee_DeleteAsync(Employee employee);
    /// <summary>
    /// Batch save for employees; the list parameter is named employee in the singular.
    /// </summary>
    Task<SaveManyResult> Employee_SaveManyAsync(List<Employee> employee);

    #endregion

    #region HandlingUnit

    /// <summary>
    /// Maps each handling unit id to the Guid of its origin document. Ids without an origin may
    /// simply be absent from the dictionary, so callers should use TryGetValue rather than the
    /// indexer.
    /// </summary>
    Task<Dictionary<Guid, Guid>> HandlingUnit_GetOriginDocumentMapAsync(List<Guid> handlingUnitIds);
    Task<HandlingUnit?> HandlingUnit_FindByIdAsync(Guid handlingUnitId, string[]? includes = null);
    Task<HandlingUnit?> HandlingUnit_FindByLabelCodeAsync(string labelCode, string[]? includes = null);
    Task<List<HandlingUnit>> HandlingUnit_GetAllAsync(string? search = null, HandlingUnitFilter? filter = null, string[]? includes = null, bool includeDeleted = false);
    /// <summary>
    /// Same sync pair as for documents. The last-updated timestamp and the UpdatedSince query both
    /// take a HandlingUnitFilter, and the same filter should be used for both so the timestamp
    /// matches the set being synced.
    /// </summary>
    Task<DateTime?> HandlingUnit_GetLastUpdatedAtAsync(HandlingUnitFilter? filter = null, bool includeDeleted = false);
    Task<List<HandlingUnit>> HandlingUnit_GetUpdatedSinceAsync(DateTime dateTime, HandlingUnitFilter? filter = null, string[]? includes = null, bool includeDeleted = false);
    /// <summary>
    /// Fetches several handling units by id in one call. The ids are an IEnumerable, so any
    /// collection can be passed without first converting it to a list.
    /// </summary>
    Task<List<HandlingUnit>> HandlingUnit_GetByIdsAsync(IEnumerable<Guid> ids, string[]? includes = null);
    /// <summary>
    /// Saves a handling unit. Selects the create or update path based on the entity's own lifecycle state.
    /// </summary>
    Task<Guid> HandlingUnit_SaveAsync(HandlingUnit handlingUnit);
    /// <summary>
    /// Pushes a batch of handling units with no result value, mirroring Document_SyncManyAsync.
    /// </summary>
    Task HandlingUnit_SyncManyAsync(List<HandlingUnit> handlingUnits);

    #endregion

    #region HandlingUnitType

    Task<List<HandlingUnitType>> HandlingUnitType_GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    Task<HandlingUnitType?> HandlingUnitType_FindByIdAsync(Guid id, string[]? includes = null);
    Task<List<HandlingUnitType>> HandlingUnitType_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
    Task<PaginatedResult<HandlingUnitType>> HandlingUnitType_GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null);
    Task<HandlingUnitType?> HandlingUnitType_GetFirstAsync(List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<HandlingUnitType?> HandlingUnitType_GetLastAsync(List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<HandlingUnitType?> HandlingUnitType_GetNextAsync(Guid currentId, List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<HandlingUnitType?> HandlingUnitType_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<Guid> HandlingUnitType_AddAsync(HandlingUnitType handlingUnitType);
    Task<Guid> HandlingUnitType_UpdateAsync(HandlingUnitType handlingUnitType);
    Task<bool> HandlingUnitType_DeleteAsync(HandlingUnitType handlingUnitType);

    #endregion

    #region Inventory

    /// <summary>
    /// includeNegative defaults to true, so stock levels below zero are returned unless the caller
    /// turns them off. useOperationalUom also defaults to true, so quantities use the operational
    /// unit of measure unless it is set to false.
    /// </summary>
    Task<List<StockLevel>> Inventory_GetStockLevelsAsync(InventoryFilter? filter = null, bool includeNegative = true, bool useOperationalUom = true);
    /// <summary>
    /// Returns all handling units currently present in the given locations, optionally filtered by
    /// a root product type (and all its descendants).  When both parameters are omitted every
    /// active handling unit at the specified locations is returned.
    /// </summary>
    Task<List<HandlingUnit>> Inventory_GetHandlingUnitsInLocationsAsync(
        List<Guid> locationIds,
        Guid? productTypeId = null,
        string[]? includes = null);
    /// <summary>
    /// Returns individual stock movements rather than totals, narrowed by the same InventoryFilter
    /// type the other inventory queries use.
    /// </summary>
    Task<List<StockMovement>> Inventory_GetStockHistoryAsync(InventoryFilter? filter = null);
    /// <summary>
    /// Takes a single product id with no filter or location argument and returns one StockBalance
    /// for it.
    /// </summary>
    Task<StockBalance> Inventory_GetStockBalanceAsync(Guid productId);
    /// <summary>
    /// Current stock per product as a dictionary keyed by product id.
    /// Inventory_GetCurrentStockForProductsAndPackagingsAsync splits the same idea further,
    /// returning ProductQuantity entries instead of one decimal per product.
    /// </summary>
    Task<Dictionary<Guid, decimal>> Inventory_GetCurrentStockForProductsAsync(InventoryFilter? filter = null);
    Task<List<ProductQuantity>> Inventory_GetCurrentStockForProductsAndPackagingsAsync(InventoryFilter? filter = null);

    #endregion

    #region Location

    /// <summary>
    /// Returns locations tied to a specific egg grader rather than all locations. These are the
    /// virtual locations the grader works with.
    /// </summary>
    Task<List<Location>> Location_GetVirtualForEggGraderAsync(Guid eggGraderId, string[]? includes = null);
    Task<Location?> Location_FindByIdAsync(Guid id, string[]? includes = null);
    Task<List<Location>> Location_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
    Task<List<Location>> Location_GetAllAsync(string? search = null, LocationFilter? filter = null, string[]? includes = null, bool includeDeleted = false);
    Task<PaginatedResult<Location>> Location_GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, LocationFilter? filter = null, string[]? includes = null);
    Task<Location?> Location_GetFirstAsync(List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<Location?> Location_GetLastAsync(List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<Location?> Location_GetNextAsync(Guid currentId, List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<Location?> Location_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<Guid> Location_AddAsync(Location location);
    Task<Guid> Location_UpdateAsync(Location location);
    Task<bool> Location_DeleteAsync(Location location);

    #endregion

    #region LocationType

    Task<LocationType?> LocationType_FindByIdAsync(Guid id, string[]? includes = null);
    Task<List<LocationType>> LocationType_GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    Task<List<LocationType>> LocationType_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);

    #endregion

    #region Lot

    Task<Lot?> Lot_FindByIdAsync(Guid id, string[]? includes = null);
    Task<List<Lot>> Lot_GetByIdsAsync(IEnumerable<Guid> ids, string[]? includes = null);
    Task<List<Lot>> Lot_GetAllAsync(string? search = null, LotFilter? filter = null, string[]? includes = null, bool includeDeleted = false);
    /// <summary>
    /// Lots follow the same sync pair as handling units: a filtered last-updated timestamp, then a
    /// filtered UpdatedSince query starting from it.
    /// </summary>
    Task<DateTime?> Lot_GetLastUpdatedAtAsync(LotFilter? filter = null, bool includeDeleted = false);
    Task<List<Lot>> Lot_GetUpdatedSinceAsync(DateTime dateTime, LotFilter? filter = null, string[]? includes = null, bool includeDeleted = false);
    Task<PaginatedResult<Lot>> Lot_GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null);
    Task<Guid> Lot_SaveAsync(Lot lot);
    /// <summary>
    /// Batch push of lots with no ids returned. Lot_SaveAsync is the single-record path that
    /// returns the stored Guid.
    /// </summary>
    Task Lot_SyncManyAsync(List<Lot> lots);

    #endregion

    #region LotType

    Task<LotType?> LotType_FindByIdAsync(Guid id, string[]? includes = null);
    Task<List<LotType>> LotType_GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    Task<List<LotType>> LotType_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);

    #endregion

    #region OfflineShipment

    Task<OfflineShipment?> OfflineShipment_FindByIdAsync(Guid id, string[]? includes = null);
    /// <summary>
    /// Offline shipments can be found by barcode as well as by id. OfflineShipment_GetCountAsync
    /// gives a filtered total without loading rows.
    /// </summary>
    Task<OfflineShipment?> OfflineShipment_FindByBarcodeAsync(string barcode, string[]? includes = null);
    Task<List<OfflineShipment>> OfflineShipment_GetAllAsync(string? search = null, OfflineShipmentFilter? filter = null, string[]? includes = null, bool includeDeleted = false);
    Task<int> OfflineShipment_GetCountAsync(OfflineShipmentFilter? filter = null, bool includeDeleted = false);
    Task<Guid> OfflineShipment_SaveAsync(OfflineShipment offlineShipping);

    #endregion

    #region PackagingMaterial

    /// <summary>
    /// Given a pack spec product, a quantity and a location, returns PackagingMaterialStockModel
    /// entries describing packaging material stock for that need at that location.
    /// </summary>
    Task<List<PackagingMaterialStockModel>> PackagingMaterial_GetPackagingMaterialStockAsync(PackSpecProduct packSpecProduct, decimal quantity, Guid locationId);

    #endregion

    #region PackagingMaterialType

    Task<PackagingMaterialType?> PackagingMaterialType_FindByIdAsync(Guid id, string[]? includes = null);
    Task<List<PackagingMaterialType>> PackagingMaterialType_GetAllAsync(string[]? includes = null, bool includeDeleted = false);

    #endregion

    #region PackSpec

    Task<PackSpec?> PackSpec_FindByIdAsync(Guid id, string[]? includes = null);
    Task<PackSpec?> PackSpec_FindByCodeAsync(string code, string[]? includes = null);
    Task<List<PackSpec>> PackSpec_GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    Task<List<PackSpec>> PackSpec_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
    Task<PaginatedResult<PackSpec>> PackSpec_GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null);
    Task<PackSpec?> PackSpec_GetFirstAsync(List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<PackSpec?> PackSpec_GetLastAsync(List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<PackSpec?> PackSpec_GetNextAsync(Guid currentId, List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<PackSpec?> PackSpec_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    /// <summary>
    /// PackSpec writes take a parameter named driver even though it carries a PackSpec, so named
    /// arguments must use driver.
    /// </summary>
    Task<Guid> PackSpec_AddAsync(PackSpec driver);
    Task<Guid> PackSpec_UpdateAsync(PackSpec driver);
    Task<bool> PackSpec_DeleteAsync(PackSpec driver);

    #endregion

    #region PackSpecLevel

    Task<List<PackSpecLevel>> PackSpecLevel_GetAllAsync(string[]? includes = null, bool includeDeleted = false);

    #endregion

    #region PackSpecMaterial

    Task<List<PackSpecMaterial>> PackSpecMaterial_GetAllAsync(string[]? includes = null, bool includeDeleted = false);

    #endregion

    #region PackSpecProduct

    Task<List<PackSpecProduct>> PackSpecProduct_GetByProductIdAsync(Guid productId, string[]? includes = null);
    Task<List<PackSpecProduct>> PackSpecProduct_GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    Task<List<PackSpecProduct>> PackSpecProduct_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);

    #endregion

    #region Product

    Task<Product?> Product_FindByIdAsync(Guid id, string[]? includes = null);
    Task<Product?> Product_FindByReferenceAsync(string reference, string[]? includes = null);
    Task<Product?> Product_FindByBarcodeAsync(string barcode, string[]? includes = null);
    /// <summary>
    /// Supplier reference and supplier GTIN lookups are scoped by supplierId, so the same reference
    /// or GTIN may exist under different suppliers. The packaging GTIN lookup takes no supplier and
    /// expects one match across all products.
    /// </summary>
    Task<Product?> Product_FindBySupplierReferenceAsync(Guid supplierId, string reference, string[]? includes = null);
    Task<Product?> Product_FindBySupplierGTINAsync(Guid supplierId, string gtin, string[]? includes = null);
    Task<Product?> Product_FindByPackagingGTINAsync(string gtin, string[]? includes = null);
    Task<List<Product>> Product_GetAllAsync(string? search = null, ProductFilter? filter = null, string[]? includes = null, bool includeDeleted = false);
    Task<List<Product>> Product_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
    Task<PaginatedResult<Product>> Product_GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, ProductFilter? filter = null, string[]? includes = null);
    Task<Product?> Product_GetFirstAsync(List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<Product?> Product_GetLastAsync(List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<Product?> Product_GetNextAsync(Guid currentId, List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<Product?> Product_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<Guid> Product_AddAsync(Product product);
    Task<Guid> Product_UpdateAsync(Product product);
    Task<bool> Product_DeleteAsync(Product product);
    /// <summary>
    /// Batch save for products, returning a single SaveManyResult.
    /// </summary>
    Task<SaveManyResult> Product_SaveManyAsync(List<Product> products);

    #endregion

    #region ProductHandlingUnitTypeMapping

    Task<List<ProductHandlingUnitTypeMapping>> ProductHandlingUnitTypeMapping_GetAllAsync(string? search = null, ProductHandlingUnitTypeMappingFilter? filter = null, string[]? includes = null, bool includeDeleted = false);
    Task<ProductHandlingUnitTypeMapping?> ProductHandlingUnitTypeMapping_FindByIdAsync(Guid id, string[]? includes = null);
    Task<List<ProductHandlingUnitTypeMapping>> ProductHandlingUnitTypeMapping_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
    Task<PaginatedResult<ProductHandlingUnitTypeMapping>> ProductHandlingUnitTypeMapping_GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null);
    /// <summary>
    /// ProductHandlingUnitTypeMapping writes take a parameter named handlingUnitType even though it
    /// carries a mapping.
    /// </summary>
    Task<Guid> ProductHandlingUnitTypeMapping_AddAsync(ProductHandlingUnitTypeMapping handlingUnitType);
    Task<Guid> ProductHandlingUnitTypeMapping_UpdateAsync(ProductHandlingUnitTypeMapping handlingUnitType);
    Task<bool> ProductHandlingUnitTypeMapping_DeleteAsync(ProductHandlingUnitTypeMapping handlingUnitType);

    #endregion

    #region ProductEggSizeMapping

    Task<List<ProductEggSizeMapping>> ProductEggSizeMapping_GetAllAsync(string? search = null, ProductEggSizeMappingFilter? filter = null, string[]? includes = null, bool includeDeleted = false);
    Task<List<ProductEggSizeMapping>> ProductEggSizeMapping_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
    Task<ProductEggSizeMapping?> ProductEggSizeMapping_FindByIdAsync(Guid id, string[]? includes = null);
    /// <summary>
    /// Returns the egg size mappings for one product; the id parameter here is the product id.
    /// </summary>
    Task<List<ProductEggSizeMapping>> ProductEggSizeMapping_GetByProductIdAsync(Guid id, string[]? includes = null);
    Task<Guid> ProductEggSizeMapping_AddAsync(ProductEggSizeMapping ProductEggSizeMapping);
    Task<Guid> ProductEggSizeMapping_UpdateAsync(ProductEggSizeMapping ProductEggSizeMapping);
    Task<bool> ProductEggSizeMapping_DeleteAsync(ProductEggSizeMapping ProductEggSizeMapping);

    #endregion

    #region ProductionBatch

    Task<ProductionBatch?> ProductionBatch_FindByIdAsync(Guid productionBatchId, string[]? includes = null);
    Task<List<ProductionBatch>> ProductionBatch_GetAllAsync(string? search = null, ProductionBatchFilter? filter = null, string[]? includes = null, bool includeDeleted = false);
    /// <summary>
    /// Creates or updates the production batch.
    /// </summary>
    Task<Guid> ProductionBatch_SaveAsync(ProductionBatch productionBatch);

    #endregion

    #region ProductPackaging

    Task<List<ProductPackaging>> ProductPackaging_GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    Task<List<ProductPackaging>> ProductPackaging_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);

    #endregion

    #region ProductionRun

    /// <summary>
    /// Production run lookups by grader distinguish the last run, the unfinished run, and the
    /// finished run on a given date. Each is nullable, so a grader with no matching run yields null
    /// rather than an error.
    /// </summary>
    Task<ProductionRun?> ProductionRun_FindByIdAsync(Guid id, string[]? includes = null);
    Task<ProductionRun?> ProductionRun_FindLastByEggGraderIdAsync(Guid eggGraderId, string[]? includes = null);
    Task<ProductionRun?> ProductionRun_FindUnfinishedAsync(Guid eggGraderId, string[]? includes = null);
    Task<ProductionRun?> ProductionRun_FindFinishedByDateAndEggGraderAsync(DateOnly date, Guid eggGraderId, string[]? includes = null);
    Task<List<ProductionRun>> ProductionRun_GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    Task<List<ProductionRun>> ProductionRun_GetUnfinishedAsync(string[]? includes = null);
    /// <summary>
    /// Returns the dates in the startDate to endDate range on which runs finished. It can be used
    /// to mark a calendar before loading any run through
    /// ProductionRun_FindFinishedByDateAndEggGraderAsync.
    /// </summary>
    Task<List<DateOnly>> ProductionRun_GetFinishedRunDatesAsync(DateOnly startDate, DateOnly endDate);
    /// <summary>
    /// Takes a grader id rather than a run id and returns the Guid of the run it reopens, so the
    /// caller learns which run is active again.
    /// </summary>
    Task<Guid> ProductionRun_ReopenLastAsync(Guid eggGraderId);
    /// <summary>
    /// Finalizes a run. returnAllReplenishments asks for replenished stock to be returned as part
    /// of finalizing, instead of a separate ProductionRun_ReturnAllReplenishmentsAsync call.
    /// </summary>
    Task ProductionRun_FinalizeProductionRunAsync(Guid productionRunId, bool returnAllReplenishments);
    Task<Guid> ProductionRun_SaveAsync(ProductionRun productionRun);
    Task ProductionRun_DeleteAsync(Guid productionRunId);
    /// <summary>
    /// Supply operations are addressed by run id and supply id. Adding takes the whole supply;
    /// removal, activation and reordering take only the supply id.
    /// </summary>
    Task ProductionRun_AddSupplyAsync(Guid productionRunId, ProductionRunSupply productionRunSupply);
    Task ProductionRun_RemoveSupplyAsync(Guid productionRunId, Guid productionRunSupplyId);
    Task ProductionRun_ActivateSupplyAsync(Guid productionRunId, Guid productionRunSupplyId);
    /// <summary>
    /// MoveSupplyUp and MoveSupplyDown change a supply's position in the run's order one step at a
    /// time. Reaching a given position can take several calls.
    /// </summary>
    Task ProductionRun_MoveSupplyUpAsync(Guid productionRunId, Guid productionRunSupplyId);
    Task ProductionRun_MoveSupplyDownAsync(Guid productionRunId, Guid productionRunSupplyId);
    /// <summary>
    /// Products are added and updated as whole objects. Start, pause, finish and remove take only
    /// the run id and product id. ProductionRun_StartAllProductsAsync starts every product of the
    /// run in one call.
    /// </summary>
    Task ProductionRun_AddProductAsync(Guid productionRunId, ProductionRunProduct productionRunProduct);
    Task ProductionRun_UpdateProductAsync(Guid productionRunId, ProductionRunProduct productionRunProduct);
    Task ProductionRun_StartProductAsync(Guid productionRunId, Guid productionRunProductId);
    Task ProductionRun_PauseProductAsync(Guid productionRunId, Guid productionRunProductId);
    Task ProductionRun_RemoveProductAsync(Guid productionRunId, Guid productionRunProductId);
    Task ProductionRun_FinishProductAsync(Guid productionRunId, Guid productionRunProductId);
    Task ProductionRun_StartAllProductsAsync(Guid productionRunId);
    /// <summary>
    /// Replenishment moves a quantity of stock, identified by a StockLevelReference, into the run.
    /// The return path takes the same reference and quantity plus the location the stock goes back
    /// to.
    /// </summary>
    Task ProductionRun_AddReplenishmentAsync(Guid productionRunId, StockLevelReference stockLevelReference, decimal quantity);
    Task ProductionRun_ReturnReplenishmentAsync(Guid productionRunId, StockLevelReference stockLevelReference, decimal quantity, Guid destinationLocationId);
    Task ProductionRun_ReturnAllReplenishmentsAsync(Guid productionRunId);
    /// <summary>
    /// Box reporting by the grader is keyed by the grader id plus batch code, GTIN and box code
    /// strings, with no run id. The run has to be resolved from the grader on the server side. Both
    /// calls answer with a Guid.
    /// </summary>
    Task<Guid> ProductionRun_ReportBoxLabeledAsync(Guid eggGraderId, string productionBatchCode, string gtin, string boxCode);
    Task<Guid> ProductionRun_ConfirmBoxAsync(Guid eggGraderId, string productionBatchCode, string gtin, string boxCode);
    /// <summary>
    /// The manual and simulated box calls are keyed by run id and batch id instead, and return a
    /// string rather than a Guid. The caller receives a code produced by the server rather than
    /// supplying its own boxCode.
    /// </summary>
    Task<string> ProductionRun_ConfirmBoxManualAsync(Guid productionRunId, Guid productionBatchId, string gtin);
    /// <summary>
    /// Prints quantity box labels ahead of time for a batch and GTIN, and returns one string per
    /// box, so the list length should match quantity.
    /// </summary>
    Task<List<string>> ProductionRun_PreprintBoxesAsync(Guid productionRunId, Guid productionBatchId, string gtin, int quantity);
    Task<string> ProductionRun_ReportBoxLabeledSimulatedAsync(Guid productionRunId, Guid productionBatchId, string gtin);
    Task<string> ProductionRun_ConfirmBoxSimulatedAsync(Guid productionRunId, Guid productionBatchId, string gtin);
    /// <summary>
    /// Confirms a pallet for a run, batch and run product with a decimal quantity, and returns the
    /// Guid created for that pallet confirmation.
    /// </summary>
    Task<Guid> ProductionRun_ConfirmPalletAsync(Guid productionRunId, Guid productionBatchId, Guid productionRunProductId, decimal quantity);
    Task ProductionRun_ChangeBatchTradeLotCodeAsync(Guid productionRunId, Guid productionBatchId, string newTradeLotCode);
    /// <summary>
    /// Sets or clears the batch's awaiting-confirmation state from the bool value. The batch
    /// confirmation calls that follow take the run id under the parameter name id.
    /// </summary>
    Task ProductionRun_SetBatchAwaitingConfirmationAsync(Guid productionRunId, Guid productionBatchId, bool value);
    Task ProductionRun_ConfirmBatchFinishedProductsAsync(Guid id, Guid productionBatchId);
    Task ProductionRun_ConfirmBatchByproductsAsync(Guid id, Guid productionBatchId);
    /// <summary>
    /// Confirms one supply batch with separate cracked and dirty quantities, both decimals. Passing
    /// zero for either records none of that kind.
    /// </summary>
    Task ProductionRun_ConfirmSupplyBatchAsync(Guid productionRunId, Guid productionBatchId, Guid productionRunSupplyBatchId, decimal crackedQuantity, decimal dirtyQuantity);
    Task ProductionRun_FinishBatchAsync(Guid productionRunId, Guid productionBatchId);
    /// <summary>
    /// Answers by grader id alone whether the grader is committed, so callers can check before
    /// starting work on it.
    /// </summary>
    Task<bool> ProductionRun_IsEggGraderCommittedAsync(Guid eggGraderId);

    #endregion

    #region ProductionRunStatus

    Task<List<ProductionRunStatus>> ProductionRunStatus_GetAllAsync(string[]? includes = null, bool includeDeleted = false);

    #endregion

    #region ProductionRunSupplyStatus

    Task<List<ProductionRunSupplyStatus>> ProductionRunSupplyStatus_GetAllAsync(string[]? includes = null, bool includeDeleted = false);

    #endregion

    #region ProductionState

    Task<List<ProductionState>> ProductionState_GetAllAsync(string[]? includes = null, bool includeDeleted = false);

    #endregion

    #region ProductType

    Task<List<ProductType>> ProductType_GetAllAsync(string[]? includes = null, bool includeDeleted = false);

    #endregion

    #region Series

    Task<Series?> Series_FindByIdAsync(Guid id, string[]? includes = null);
    Task<Series?> Series_FindByCodeAsync(string code, string[]? includes = null);
    Task<List<Series>> Series_GetAllAsync(string? search = null, SeriesFilter? filter = null, string[]? includes = null, bool includeDeleted = false);
    Task<List<Series>> Series_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
    Task<PaginatedResult<Series>> Series_GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, SeriesFilter? filter = null, string[]? includes = null);
    Task<Series?> Series_GetFirstAsync(List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<Series?> Series_GetLastAsync(List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<Series?> Series_GetNextAsync(Guid currentId, List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<Series?> Series_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<Guid> Series_AddAsync(Series series);
    Task<Guid> Series_UpdateAsync(Series series);
    Task<bool> Series_DeleteAsync(Series series);

    #endregion

    #region StockTrackingType

    Task<StockTrackingType?> StockTrackingType_FindByIdAsync(Guid id, string[]? includes = null);
    Task<List<StockTrackingType>> StockTrackingType_GetAllAsync(string[]? includes = null, bool includeDeleted = false);

    #endregion

    #region Supplier

    Task<Supplier?> Supplier_FindByIdAsync(Guid id, string[]? includes = null);
    Task<Supplier?> Supplier_FindByCodeAsync(string code, string[]? includes = null);
    Task<List<Supplier>> Supplier_GetAllAsync(string? search = null, SupplierFilter? filter = null, string[]? includes = null, bool includeDeleted = false);
    Task<List<Supplier>> Supplier_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
    Task<PaginatedResult<Supplier>> Supplier_GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, SupplierFilter? filter = null, string[]? includes = null);
    Task<Supplier?> Supplier_GetFirstAsync(List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<Supplier?> Supplier_GetLastAsync(List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<Supplier?> Supplier_GetNextAsync(Guid currentId, List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<Supplier?> Supplier_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    /// <summary>
    /// Suppliers have Save instead of separate Add and Update, plus Delete and a batch SaveMany
    /// returning SaveManyResult.
    /// </summary>
    Task<Guid> Supplier_SaveAsync(Supplier supplier);
    Task<bool> Supplier_DeleteAsync(Supplier supplier);
    Task<SaveManyResult> Supplier_SaveManyAsync(List<Supplier> suppliers);

    #endregion

    #region Terminal

    Task<Terminal?> Terminal_FindByIdAsync(Guid id, string[]? includes = null);
    Task<Terminal?> Terminal_FindByCodeAsync(string code, string[]? includes = null);
    Task<List<Terminal>> Terminal_GetAllAsync(string? search = null, TerminalFilter? filter = null, string[]? includes = null, bool includeDeleted = false);
    /// <summary>
    /// Filters terminals by terminal type code string rather than by a TerminalType id. Valid codes
    /// come from TerminalType_GetAllAsync.
    /// </summary>
    Task<List<Terminal>> Terminal_GetByTerminalTypeCodeAsync(string terminalTypeCode, string[]? includes = null);
    Task<List<Terminal>> Terminal_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
    Task<PaginatedResult<Terminal>> Terminal_GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, TerminalFilter? filter = null, string[]? includes = null);
    Task<Terminal?> Terminal_GetFirstAsync(List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<Terminal?> Terminal_GetLastAsync(List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<Terminal?> Terminal_GetNextAsync(Guid currentId, List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<Terminal?> Terminal_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    /// <summary>
    /// Terminal writes take a parameter named supplier even though it carries a Terminal, so named
    /// arguments must use supplier.
    /// </summary>
    Task<Guid> Terminal_AddAsync(Terminal supplier);
    Task<Guid> Terminal_UpdateAsync(Terminal supplier);
    Task<bool> Terminal_DeleteAsync(Terminal supplier);

    #endregion

    #region PrintServer

    /// <summary>
    /// Each print call names the terminal, the record, a printer name string, a report id and
    /// numCopies, and answers with a bool. For pallet labels, the optional identifier list narrows
    /// printing to those units. Leaving it null puts the choice of labels with the server.
    /// </summary>
    Task<bool> PrintServer_PrintPalletLabelsAsync(Guid terminalId, Guid documentId, string printer, string reportId, int numCopies, List<string>? handlingUnitIdentifiers = null);
    Task<bool> PrintServer_PrintDocumentAsync(Guid terminalId, Guid documentId, string printer, string reportId, int numCopies);
    /// <summary>
    /// The offline variants take an offline shipment id in place of a document id. Their optional
    /// list carries SSCC codes rather than generic handling unit identifiers.
    /// </summary>
    Task<bool> PrintServer_PrintOfflinePalletLabelsAsync(Guid terminalId, Guid offlineShippingId, string printer, string reportId, int numCopies, List<string>? ssccCodes = null);
    Task<bool> PrintServer_PrintOfflineShipmentAsync(Guid terminalId, Guid offlineShipmentId, string printer, string reportId, int numCopies);

    #endregion

    #region TerminalScreen

    Task<List<TerminalScreen>> TerminalScreen_GetAllAsync(string[]? includes = null, bool includeDeleted = false);

    #endregion

    #region TerminalState

    Task<TerminalState?> TerminalState_FindByIdAsync(Guid id, string[]? includes = null);
    Task<List<TerminalState>> TerminalState_GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    Task<List<TerminalState>> TerminalState_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
    Task<Guid> TerminalState_AddAsync(TerminalState terminalState);
    /// <summary>
    /// Terminal states have Add and Update but no Delete in this contract.
    /// </summary>
    Task<Guid> TerminalState_UpdateAsync(TerminalState terminalState);

    #endregion

    #region TerminalTemplate

    Task<List<TerminalTemplate>> TerminalTemplate_GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    Task<List<TerminalTemplate>> TerminalTemplate_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
    Task<PaginatedResult<TerminalTemplate>> TerminalTemplate_GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null);
    Task<TerminalTemplate?> TerminalTemplate_FindByIdAsync(Guid id, string[]? includes = null);
    Task<TerminalTemplate?> TerminalTemplate_GetFirstAsync(List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<TerminalTemplate?> TerminalTemplate_GetLastAsync(List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<TerminalTemplate?> TerminalTemplate_GetNextAsync(Guid currentId, List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<TerminalTemplate?> TerminalTemplate_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<Guid> TerminalTemplate_AddAsync(TerminalTemplate terminalTemplate);
    Task<Guid> TerminalTemplate_UpdateAsync(TerminalTemplate terminalTemplate);
    Task<bool> TerminalTemplate_DeleteAsync(TerminalTemplate terminalTemplate);

    #endregion

    #region TerminalTemplateScreen

    Task<List<TerminalTemplateScreen>> TerminalTemplateScreen_GetAllAsync(string[]? includes = null, bool includeDeleted = false);

    #endregion

    #region TerminalType

    Task<List<TerminalType>> TerminalType_GetAllAsync(string[]? includes = null, bool includeDeleted = false);

    #endregion

    #region TerminalPrinter

    Task<List<TerminalPrinter>> TerminalPrinter_GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    /// <summary>
    /// Sends a terminal id with the printer names the terminal currently has. The call returns the
    /// resulting TerminalPrinter list, so the caller sees the stored set after the sync.
    /// </summary>
    Task<List<TerminalPrinter>> TerminalPrinter_SyncAllAsync(Guid terminalId, List<string> printers);

    #endregion

    #region TradeLot

    Task<List<TradeLot>> TradeLot_GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    Task<PaginatedResult<TradeLot>> TradeLot_GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null);
    Task<TradeLot?> TradeLot_FindByIdAsync(Guid id, string[]? includes = null);
    Task<TradeLot?> TradeLot_FindByCodeAsync(string code, string[]? includes = null);
    /// <summary>
    /// Trade lots are written through a single Save. TradeLot_FindByCodeAsync allows lookup by the
    /// code string, which ProductionRun_ChangeBatchTradeLotCodeAsync also works with.
    /// </summary>
    Task<Guid> TradeLot_SaveAsync(TradeLot tradeLot);

    #endregion

    #region UOM

    Task<UOM?> UOM_FindByIdAsync(Guid id, string[]? includes = null);
    Task<List<UOM>> UOM_GetAllAsync(string? search = null, UomFilter? filter = null, string[]? includes = null, bool includeDeleted = false);
    Task<List<UOM>> UOM_GetUpdatedSinceAsync(DateTime dateTime, UomFilter? filter = null, string[]? includes = null, bool includeDeleted = false);
    Task<PaginatedResult<UOM>> UOM_GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, UomFilter? filter = null, string[]? includes = null);
    /// <summary>
    /// Unlike other groups, UOM navigation also takes a UomFilter. The same filter and ordering
    /// must be passed to First, Last, Next and Previous, or the steps walk a different set.
    /// </summary>
    Task<UOM?> UOM_GetFirstAsync(UomFilter? filter = null, List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<UOM?> UOM_GetLastAsync(UomFilter? filter = null, List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<UOM?> UOM_GetNextAsync(Guid currentId, UomFilter? filter = null, List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<UOM?> UOM_GetPreviousAsync(Guid currentId, UomFilter? filter = null, List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<Guid> UOM_AddAsync(UOM uom);
    Task<Guid> UOM_UpdateAsync(UOM uom);
    Task<bool> UOM_DeleteAsync(UOM uom);

    #endregion

    #region UOMCategory

    Task<List<UOMCategory>> UOMCategory_GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    Task<List<UOMCategory>> UOMCategory_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);

    #endregion

    #region User

    Task<List<User>> User_GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    Task<User?> User_FindByIdAsync(Guid id, string[]? includes = null);
    Task<User?> User_FindByUsernameAsync(string username, string[]? includes = null);
    Task<User?> User_FindByPinCodeAsync(string pinCode, string[]? includes = null);
    /// <summary>
    /// Checks whether a pin code is already in use. The optional userId is passed along with the
    /// pin for the case of a specific user, since Auth_LoginWithPinCode and User_FindByPinCodeAsync
    /// both expect a pin to resolve to one user.
    /// </summary>
    Task<bool> User_PinCodeExistsAsync(string pinCode, Guid? userId = null);
    Task<List<User>> User_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
    Task<PaginatedResult<User>> User_GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null);
    Task<User?> User_GetFirstAsync(List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<User?> User_GetLastAsync(List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<User?> User_GetNextAsync(Guid currentId, List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<User?> User_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    /// <summary>
    /// User writes take a parameter named customer even though it carries a User.
    /// </summary>
    Task<Guid> User_AddAsync(User customer);
    Task<Guid> User_UpdateAsync(User customer);
    Task<bool> User_DeleteAsync(User customer);

    #endregion

    #region Vehicle

    Task<List<Vehicle>> Vehicle_GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    Task<List<Vehicle>> Vehicle_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
    Task<PaginatedResult<Vehicle>> Vehicle_GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null);
    Task<Vehicle?> Vehicle_FindByIdAsync(Guid id, string[]? includes = null);
    /// <summary>
    /// Vehicles can be looked up by license plate string as well as by id, and the result is
    /// nullable.
    /// </summary>
    Task<Vehicle?> Vehicle_FindByLicensePlateAsync(string licensePlate, string[]? includes = null);
    Task<Vehicle?> Vehicle_GetFirstAsync(List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<Vehicle?> Vehicle_GetLastAsync(List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<Vehicle?> Vehicle_GetNextAsync(Guid currentId, List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<Vehicle?> Vehicle_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<Guid> Vehicle_AddAsync(Vehicle vehicle);
    Task<Guid> Vehicle_UpdateAsync(Vehicle vehicle);
    Task<bool> Vehicle_DeleteAsync(Vehicle vehicle);
    Task<SaveManyResult> Vehicle_SaveManyAsync(List<Vehicle> vehicles);

    #endregion

    #region ReportFile

    /// <summary>
    /// Report files use string ids rather than Guids. includeContent defaults to false, so list and
    /// lookup calls leave out file content unless the caller asks for it.
    /// </summary>
    Task<List<ReportFile>> ReportFile_GetAllAsync(bool includeContent = false);
    Task<List<ReportFile>> ReportFile_GetByTypeIdAsync(string typeId, bool includeContent = false);
    Task<List<ReportFile>> ReportFile_GetUpdatedSinceAsync(DateTime dateTime, bool includeContent = false);
    Task<ReportFile?> ReportFile_FindByIdAsync(string id, bool includeContent = false);
    /// <summary>
    /// Add, Update, Rename and Duplicate return the resulting ReportFile rather than an id, so
    /// callers get the stored state, including the new id of a duplicate, from the result.
    /// </summary>
    Task<ReportFile> ReportFile_AddAsync(ReportFile reportFile);
    Task<ReportFile> ReportFile_UpdateAsync(ReportFile report);
    Task<ReportFile> ReportFile_RenameAsync(string id, string name);
    /// <summary>
    /// Copies the report with the given id under the supplied name. The original stays in place,
    /// and the copy is the ReportFile returned.
    /// </summary>
    Task<ReportFile> ReportFile_DuplicateAsync(string id, string name);
    Task<bool> ReportFile_DeleteAsync(ReportFile reportFile);

    #endregion

    #region Role

    Task<List<Role>> Role_GetAllAsync(string? search = null, RoleFilter? filter = null, string[]? includes = null, bool includeDeleted = false);
    Task<Role?> Role_FindByIdAsync(Guid id, string[]? includes = null);
    Task<List<Role>> Role_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
    Task<PaginatedResult<Role>> Role_GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, RoleFilter? filter = null, string[]? includes = null);
    Task<Role?> Role_GetFirstAsync(List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<Role?> Role_GetLastAsync(List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<Role?> Role_GetNextAsync(Guid currentId, List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    Task<Role?> Role_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion>? orderCriteria = null, string[]? includes = null);
    /// <summary>
    /// Role writes take a parameter named customer even though it carries a Role.
    /// </summary>
    Task<Guid> Role_AddAsync(Role customer);
    Task<Guid> Role_UpdateAsync(Role customer);
    Task<bool> Role_DeleteAsync(Role customer);
    #endregion

    #region SequenceCounter

    /// <summary>
    /// Allocates the next lot number for a production date and returns it as a long. Each call
    /// consumes a number, so it should not be used just to peek at the counter.
    /// </summary>
    Task<long> SequenceCounter_AllocateNextLotNumberAsync(DateTime productionDate);
    /// <summary>
    /// In a GS1 SSCC the extension digit and the company prefix come first, followed by the serial
    /// reference and a check digit. This call takes those leading parts and returns the next
    /// counter value as a long.
    /// </summary>
    Task<long> SequenceCounter_GetNextSsccNumberAsync(string gs1Prefix, int extensionDigit);
    /// <summary>
    /// The LPN counter is requested for a given series, destination location and date, all passed
    /// as full objects or values rather than ids, and the next number comes back as a long.
    /// </summary>
    Task<long> SequenceCounter_GetNextLpnNumberAsync(Series series, Location destinationLocation, DateTime date);

    #endregion

    /// <summary>
    /// Sits outside any region. It takes a JalmeRelPackagingPrintSettingsUpdateRequest and returns
    /// a JalmeRelPackagingPrintSettingsUpdateResult, so outcome details are read from the result
    /// object rather than a bool or Guid.
    /// </summary>
    Task<JalmeRelPackagingPrintSettingsUpdateResult> JalmeRel_UpdatePackagingPrintSettingsAsync(JalmeRelPackagingPrintSettingsUpdateRequest request);
}
