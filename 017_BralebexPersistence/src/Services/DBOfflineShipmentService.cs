/*
 * Saves an offline shipment together with its lines and each line's allocations inside one
 * database transaction, then raises entity events. AddAsync and UpdateAsync both go through
 * _saveAsync, which validates the shipment and copies navigation ids into foreign keys. It then
 * fills derived unit fields from product and unit lookups, gives new shipments a number and
 * barcode, writes the header, and syncs lines and allocations against the stored rows. Before
 * committing, it rereads the saved shipment and marks some origin documents as finished once
 * fulfilment is complete. A transaction is opened only when none is active, so an outer caller's
 * transaction is joined.
 */
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Enums;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Validators;
using Bralebex.Events.Events;
using Bralebex.Events.Interfaces;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Storage;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Bralebex.Persistence.Services
{
    public class DBOfflineShipmentService : DBBaseEntityService<OfflineShipment, OfflineShipmentFilter>, IOfflineShipmentService
    {
        private readonly IDocumentService _documentService;
        private readonly IOfflineShipmentRepository _offlineShipmentRepository;
        private readonly IOfflineShipmentLineRepository _offlineShipmentLineRepository;
        private readonly IOfflineShipmentLineAllocationRepository _offlineShipmentLineAllocationRepository;
        private readonly IProductRepository _productRepository;
        private readonly IUOMRepository _uomRepository;
        /// <summary>
        /// One validator instance per service, reused by every save through
        /// AssertOfflineShipmentIsValid.
        /// </summary>
        private readonly OfflineShipmentValidator _offlineShipmentValidator = new OfflineShipmentValidator();

        public DBOfflineShipmentService(
            AppDbContext dbContext,
            IDocumentService documentService,
            IOfflineShipmentRepository offlineShipmentRepository,
            IOfflineShipmentLineRepository offlineShipmentLineRepository,
            IOfflineShipmentLineAllocationRepository offlineShipmentLineAllocationRepository,
            IProductRepository productRepository,
            IUOMRepository uomRepository,
            IEntityEventStore entityEventStore) : base(dbContext, offlineShipmentRepository, entityEventStore)
        {
            _documentService = documentService;
            _offlineShipmentRepository = offlineShipmentRepository;
            _offlineShipmentLineRepository = offlineShipmentLineRepository;
            _offlineShipmentLineAllocationRepository = offlineShipmentLineAllocationRepository;
            _productRepository = productRepository;
            _uomRepository = uomRepository;
        }

        public async Task<int> GetCountAsync(OfflineShipmentFilter? filter = null, bool includeDeleted = false)
        {
            return await _offlineShipmentRepository.GetCountAsync(filter, includeDeleted);
        }

        /// <summary>
        /// Barcodes are assigned only on first save by FillBarcode, so shipments are found here by
        /// that generated value.
        /// </summary>
        public async Task<OfflineShipment?> FindByBarcodeAsync(string barcode, string[]? includes = null)
        {
            return await _offlineShipmentRepository.FindByAsync<string>(d => d.Barcode, barcode, includes);
        }

        /// <summary>
        /// _saveAsync chooses between insert and update from the shipment's Id, so the event raised
        /// here follows the method called, not the save path taken.
        /// </summary>
        public override async Task<Guid> AddAsync(OfflineShipment offlineShipment)
        {
            Guid retVal = await _saveAsync(offlineShipment);

            // Raised with Raise rather than RaiseBestEffort, after _saveAsync has raised its own
            // Document event; when _saveAsync owned the transaction, an exception here reaches the
            // caller after the data is already committed.
            await _entityEventStore.Raise(new EntityCreatedEvent<OfflineShipment, Guid>(retVal));
            return retVal;
        }

        public override async Task<Guid> UpdateAsync(OfflineShipment offlineShipment)
        {
            Guid retVal = await _saveAsync(offlineShipment);

            await _entityEventStore.Raise(new EntityUpdatedEvent<OfflineShipment, Guid>(retVal));
            return retVal;
        }

        /// <summary>
        /// Shared save path: validate, resolve foreign keys, fill derived fields, number new
        /// records, write header, lines and allocations, check origin documents, then commit and
        /// raise a Document created or updated event.
        /// </summary>
        public async Task<Guid> _saveAsync(OfflineShipment offlineShipment)
        {
            await AssertOfflineShipmentIsValid(offlineShipment);

            offlineShipment.OfflineShipmentLines ??= new List<OfflineShipmentLine>();
            // CustomerId and OriginLocationId are taken from the navigation only when not already
            // set, while the address and carrier ids are overwritten whenever their navigation is
            // present.
            if (offlineShipment.CustomerId == null && offlineShipment.Customer != null)
                offlineShipment.CustomerId = offlineShipment.Customer.Id;
            if (offlineShipment.DeliveryCustomerAddress != null)
                offlineShipment.DeliveryCustomerAddressId = offlineShipment.DeliveryCustomerAddress.Id;
            if (offlineShipment.OriginLocationId == null && offlineShipment.OriginLocation != null)
                offlineShipment.OriginLocationId = offlineShipment.OriginLocation.Id;
            if (offlineShipment.Carrier != null)
                offlineShipment.CarrierId = offlineShipment.Carrier.Id;
            // When the caller already has a transaction open, transaction stays null and every
            // commit and rollback below is skipped, leaving them to the outer caller.
            using var transaction = _dbContext.Database.CurrentTransaction == null ? await _dbContext.Database.BeginTransactionAsync() : null;
            try
            {
                // Runs inside the transaction; a missing product or unit throws here and triggers
                // the rollback below.
                await FillRedundantFields(offlineShipment);

                // Number and barcode are generated only for new shipments; on update the incoming
                // values are kept as they are.
                if (offlineShipment.Id == null)
                {
                    await FillNumber(offlineShipment);
                    await FillBarcode(offlineShipment);
                }

                // Captured before saving because the repository add gives the shipment its Id,
                // which the next steps read with Id!.Value.
                bool isNew = offlineShipment.Id == null;
                offlineShipment = await _SaveDocumentAsync(offlineShipment);

                var documentId = offlineShipment.Id!.Value;

                // Runs before the commit, so when this method owns the transaction an exception
                // here also rolls back the shipment save.
                await CheckOriginDocumentStatus(documentId);

                // Document events are sent only after this commit and through RaiseBestEffort.
                if (transaction != null) await transaction.CommitAsync();

                if (isNew)
                    await _entityEventStore.RaiseBestEffort(new EntityCreatedEvent<Document, Guid>(documentId));
                else
                    await _entityEventStore.RaiseBestEffort(new EntityUpdatedEvent<Document, Guid>(documentId));

                return documentId;
            }
            catch
            {
                // Rolls back only a transaction opened here, then rethrows the original exception
                // unchanged.
                if (transaction != null)
                    await transaction.RollbackAsync();
                throw;
            }
        }

        /// <summary>
        /// Throws a plain Exception whose message carries the validator's Reason when the shipment
        /// fails validation.
        /// </summary>
        private async Task AssertOfflineShipmentIsValid(OfflineShipment offlineShipment)
        {
            var r = _offlineShipmentValidator.Validate(offlineShipment);
            if (!r.IsValid)
                throw new Exception("Expedição Offline inválida: " + r.Reason);
        }

        /// <summary>
        /// Clears navigation references and detaches the lines, so the repository call writes only
        /// the header; the lines are then synced separately once the header has an Id.
        /// </summary>
        private async Task<OfflineShipment> _SaveDocumentAsync(OfflineShipment offlineShipment)
        {
            offlineShipment.Customer = null;
            offlineShipment.DeliveryCustomerAddress = null;
            offlineShipment.OriginLocation = null;
            offlineShipment.Carrier = null;

            var offlineShipmentLines = offlineShipment.OfflineShipmentLines?.ToList() ?? new List<OfflineShipmentLine>();
            offlineShipment.OfflineShipmentLines = null;

            if (offlineShipment.Id == null)
            {
                offlineShipment = await _offlineShipmentRepository.AddAsync(offlineShipment);
            }
            else
            {
                // An update whose Id has no stored record fails with InvalidOperationException
                // instead of creating a new row.
                var recordExisting = await FindByIdAsync(offlineShipment.Id.Value);
                if (recordExisting == null)
                    throw new InvalidOperationException("Document not found.");

                offlineShipment = await _offlineShipmentRepository.UpdateAsync(offlineShipment);
            }

            await SyncOfflineShipmentLines(offlineShipment, offlineShipmentLines);

            return offlineShipment;
        }

        /// <summary>
        /// Reloads the saved shipment with its lines and their allocations, gathers the distinct
        /// origin documents the lines point to, and sets each one's status to finished when it
        /// qualifies.
        /// </summary>
        protected async Task CheckOriginDocumentStatus(Guid offlineShipmentId)
        {
            // Loads both levels of children, lines and the allocations of each line, in a single
            // query.
            string[] includes = { nameof(OfflineShipment.OfflineShipmentLines), $"{nameof(OfflineShipment.OfflineShipmentLines)}.{nameof(OfflineShipmentLine.OfflineShipmentLineAllocations)}" };
            var offlineShipment = await FindByIdAsync(offlineShipmentId, includes);
            if (offlineShipment == null) return;

            var lines = offlineShipment.OfflineShipmentLines ?? new List<OfflineShipmentLine>();
            var originDocumentIds = lines
                .Where(l => l.OriginDocumentId.HasValue)
                .Select(l => l.OriginDocumentId!.Value)
                .Distinct()
                .ToList();
            // No line references an origin document, so the document service is not called.
            if (originDocumentIds.Count == 0) return;

            // Fulfilment states come from one batch call; each document is still loaded one by one
            // to check its type and status.
            var fulfillmentStates = await _documentService.GetFulfilmentStatesAsync(originDocumentIds);
            foreach (var originDocumentId in originDocumentIds)
            {
                var originDocument = await _documentService.FindByIdAsync(originDocumentId);
                // Only origin documents of type DocumentType.ECId are considered; any other type,
                // or a document that no longer exists, is skipped.
                if (originDocument == null || originDocument.DocumentTypeId != DocumentType.ECId) continue;

                // An origin order missing from the returned states is treated as NotShipped, so it is
                // never finished.
                FulfillmentStateCode fulfillmentState = fulfillmentStates.TryGetValue(originDocumentId, out var fs) ? fs : FulfillmentStateCode.NotShipped;
                // Both conditions must hold: for example, Complete fulfilment with a document
                // already in another status, or Partial fulfilment with a Confirmed document,
                // leaves the status unchanged.
                if (fulfillmentState == FulfillmentStateCode.Complete && originDocument.DocumentStatusId == DocumentStatus.ConfirmedId)
                    await _documentService.SetDocumentStatusAsync(originDocumentId, "finished");
            }
        }

        /// <summary>
        /// The next number is one above the current maximum, e.g. a maximum of 41 yields 42.
        /// </summary>
        private async Task<int> GetNextNumber()
        {
            return (await _offlineShipmentRepository.GetMaxNumberAsync()) + 1;
        }

        /// <summary>
        /// For each line and allocation, fills foreign keys from navigations only where the key is
        /// still null, then drops the navigations. It looks up the product's main unit and converts
        /// the quantity into that unit.
        /// </summary>
        private async Task FillRedundantFields(OfflineShipment offlineShipment)
        {
            var lines = offlineShipment.OfflineShipmentLines ?? new List<OfflineShipmentLine>();

            foreach (var line in lines)
            {
                if (line.Product != null)
                {
                    if (line.ProductId == null)
                        line.ProductId = line.Product.Id;
                }
                line.Product = null;

                if (line.UOM != null)
                {
                    if (line.UOMId == null)
                        line.UOMId = line.UOM.Id;
                }
                line.UOM = null;

                // A line with no ProductId after the navigation step throws
                // InvalidOperationException from .Value before any lookup.
                var product = await _productRepository.FindByIdAsync(line.ProductId!.Value) ?? throw new Exception("Produto não econtrado (FillRedundantFields)");
                var productMainUOM = await _uomRepository.FindByIdAsync(product.UOMId!.Value) ?? throw new Exception("Unidade de produto não econtrada (FillRedundantFields)");

                line.MainUOMId = productMainUOM.Id;
                // Multiplies before dividing: quantity 3 with numerator 12 and denominator 1 gives
                // 36 in the main unit.
                line.MainUOMQuantity = line.Quantity * line.UOMToMainNumerator / line.UOMToMainDenominator;

                // The lookup only confirms that the line's unit exists; nothing from it is copied
                // onto the line.
                var uom = await _uomRepository.FindByIdAsync(line.UOMId!.Value) ?? throw new Exception("Unidade não econtrada (FillRedundantFields)");

                var lineAllocations = line.OfflineShipmentLineAllocations ?? new List<OfflineShipmentLineAllocation>();
                foreach (var lineAllocation in lineAllocations)
                {
                    if (lineAllocation.Product != null)
                    {
                        if (lineAllocation.ProductId == null)
                            lineAllocation.ProductId = lineAllocation.Product.Id;
                    }
                    lineAllocation.Product = null;

                    if (lineAllocation.UOM != null)
                    {
                        if (lineAllocation.UOMId == null)
                            lineAllocation.UOMId = lineAllocation.UOM.Id;
                    }
                    lineAllocation.UOM = null;

                    var allocProduct = await _productRepository.FindByIdAsync(lineAllocation.ProductId!.Value) ?? throw new Exception("Produto não econtrado (FillRedundantFields)");
                    var allocProductMainUOM = await _uomRepository.FindByIdAsync(allocProduct.UOMId!.Value) ?? throw new Exception("Unidade de produto não econtrada (FillRedundantFields)");

                    var allocUom = await _uomRepository.FindByIdAsync(lineAllocation.UOMId!.Value) ?? throw new Exception("Unidade não econtrada (FillRedundantFields)");
                    // Allocations, unlike lines, also store the unit's name and abbreviation.
                    lineAllocation.UOMName = allocUom.Name;
                    lineAllocation.UOMAbbreviation = allocUom.Abbreviation;
                    lineAllocation.MainUOMId = allocProductMainUOM.Id;
                    lineAllocation.MainUOMQuantity = lineAllocation.Quantity * lineAllocation.UOMToMainNumerator / lineAllocation.UOMToMainDenominator;
                }
            }
        }

        private async Task FillNumber(OfflineShipment offlineShipment)
        {
            // numbers in this repository are intended to be part of the Barcode, it would be better keeping it with maximum of 6 chars
            offlineShipment.Number = await GetNextNumber();
            await Task.CompletedTask;
        }

        private static async Task FillBarcode(OfflineShipment offlineShipment)
        {
            // Prefix plus the number padded to at least six digits, e.g. 42 becomes "OE000042"; a
            // number above 999999 makes the barcode longer.
            offlineShipment.Barcode = "OE" + offlineShipment.Number.ToString("D6");
            await Task.CompletedTask;
        }

        /// <summary>
        /// Reconciles stored lines with the incoming list. Stored lines whose Id is absent from the
        /// list are deleted first, lines without an Id are added, and lines with an Id are saved
        /// again. An empty list deletes every stored line of the shipment.
        /// </summary>
        private async Task SyncOfflineShipmentLines(OfflineShipment offlineShipment, List<OfflineShipmentLine> offlineShipmentLines)
        {
            var records = await _offlineShipmentLineRepository.GetByAsync(d => d.OfflineShipmentId, offlineShipment.Id!.Value);
            var recordsToAdd = offlineShipmentLines.Where(ps => ps.Id == null).ToList();
            var recordsToUpdate = offlineShipmentLines.Where(ps => ps.Id != null).ToList();
            // Matches on Id, so an incoming line whose Id is not among the stored rows removes
            // nothing and is still passed to the save step.
            var recordsToDelete = records.ExceptBy(recordsToUpdate.Select(cps => cps.Id), cps => cps.Id).ToList();

            foreach (var ol in recordsToDelete)
            {
                await _offlineShipmentLineRepository.DeleteAsync(ol);
            }

            foreach (var ol in recordsToAdd)
            {
                ol.OfflineShipmentId = offlineShipment.Id;
                await SaveOfflineShipmentLineAsync(ol);
            }

            foreach (var ol in recordsToUpdate)
            {
                ol.OfflineShipmentId = offlineShipment.Id;
                await SaveOfflineShipmentLineAsync(ol);
            }
        }

        /// <summary>
        /// Overwrites ProductId and UOMId whenever a navigation is present. On the _saveAsync path,
        /// FillRedundantFields has already nulled these navigations, so both branches are skipped
        /// there.
        /// </summary>
        private async Task<OfflineShipmentLine> SaveOfflineShipmentLineAsync(OfflineShipmentLine offlineShipmentLine)
        {
            if (offlineShipmentLine.Product != null)
            {
                offlineShipmentLine.ProductId = offlineShipmentLine.Product.Id;
                offlineShipmentLine.Product = null;
            }

            if (offlineShipmentLine.UOM != null)
            {
                offlineShipmentLine.UOMId = offlineShipmentLine.UOM.Id;
                offlineShipmentLine.UOM = null;
            }

            // Allocations are detached before the line is written and synced afterwards, because
            // they need the line's Id.
            var offlineShipmentLineAllocations = offlineShipmentLine.OfflineShipmentLineAllocations ?? new List<OfflineShipmentLineAllocation>();
            offlineShipmentLine.OfflineShipmentLineAllocations = null;

            if (offlineShipmentLine.Id == null)
            {
                offlineShipmentLine = await _offlineShipmentLineRepository.AddAsync(offlineShipmentLine);
            }
            else
            {
                offlineShipmentLine = await _offlineShipmentLineRepository.AddOrUpdateAsync(offlineShipmentLine);
            }

            await SyncOfflineShipmentLineAllocations(offlineShipmentLine, offlineShipmentLineAllocations);
            return offlineShipmentLine;
        }

        /// <summary>
        /// Same delete, add, update reconciliation as for lines, scoped to the allocations of one
        /// line.
        /// </summary>
        private async Task SyncOfflineShipmentLineAllocations(OfflineShipmentLine offlineShipmentLine, List<OfflineShipmentLineAllocation> offlineShipmentLineAllocation)
        {
            var records = await _offlineShipmentLineAllocationRepository.GetByAsync(dla => dla.OfflineShipmentLineId, offlineShipmentLine.Id!.Value);
            var itemsToAdd = offlineShipmentLineAllocation.Where(b => b.Id == null).ToList();
            var itemsToUpdate = offlineShipmentLineAllocation.Where(b => b.Id != null).ToList();
            var itemsToDelete = records.ExceptBy(itemsToUpdate.Select(cb => cb.Id), cb => cb.Id).ToList();

            foreach (var b in itemsToDelete)
            {
                await _offlineShipmentLineAllocationRepository.DeleteAsync(b);
            }

            foreach (var b in itemsToAdd)
            {
                b.OfflineShipmentLineId = offlineShipmentLine.Id!.Value;
                await SaveOfflineShipmentLineAllocationAsync(b);
            }

            foreach (var b in itemsToUpdate)
            {
                b.OfflineShipmentLineId = offlineShipmentLine.Id!.Value;
                await SaveOfflineShipmentLineAllocationAsync(b);
            }
        }

        /// <summary>
        /// Copies unit, product and packaging navigation ids into foreign keys and clears every
        /// navigation, including the parent line, so only the allocation row is written.
        /// </summary>
        private async Task<OfflineShipmentLineAllocation> SaveOfflineShipmentLineAllocationAsync(OfflineShipmentLineAllocation offlineShipmentLineAllocation)
        {
            offlineShipmentLineAllocation.OfflineShipmentLine = null;

            if (offlineShipmentLineAllocation.UOM != null)
            {
                offlineShipmentLineAllocation.UOMId = offlineShipmentLineAllocation.UOM.Id;
                offlineShipmentLineAllocation.UOM = null;
            }

            if (offlineShipmentLineAllocation.Product != null)
            {
                offlineShipmentLineAllocation.ProductId = offlineShipmentLineAllocation.Product.Id;
                offlineShipmentLineAllocation.Product = null;
            }

            if (offlineShipmentLineAllocation.ProductPackaging != null)
            {
                offlineShipmentLineAllocation.ProductPackagingId = offlineShipmentLineAllocation.ProductPackaging.Id;
                offlineShipmentLineAllocation.ProductPackaging = null;
            }

            if (offlineShipmentLineAllocation.Id == null)
            {
                offlineShipmentLineAllocation = await _offlineShipmentLineAllocationRepository.AddAsync(offlineShipmentLineAllocation);
            }
            else
            {
                offlineShipmentLineAllocation = await _offlineShipmentLineAllocationRepository.AddOrUpdateAsync(offlineShipmentLineAllocation);
            }

            return offlineShipmentLineAllocation;
        }
    }
}
