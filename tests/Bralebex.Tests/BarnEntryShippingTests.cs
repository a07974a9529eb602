using Bralebex.Client.Interfaces;
using Bralebex.Client.Managers;
using Bralebex.Client.Services;
using Bralebex.Client.Wpf.ViewModels;
using Bralebex.Core.Entities;
using Bralebex.Core.Enums;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Models;
using Bralebex.Core.Util;
using Bralebex.UI.Wpf.Components;
using Microsoft.EntityFrameworkCore;
using static Bralebex.Tests.BarnEntrySyncTests;

namespace Bralebex.Tests
{
    /// <summary>
    /// The BarnEntry terminal's document screens (014's view models and line dialogs) on its local
    /// database, against the in-process server: shipping a customer order and receiving eggs.
    /// </summary>
    [Collection(ServerCollection.Name)]
    public class BarnEntryShippingTests(ServerFixture server)
    {
        /// <summary>
        /// Always six digits, from 100000 to 998999 (the upper bound is exclusive), so "C" + key
        /// gives e.g. "C482913". Two calls can still return the same value.
        /// </summary>
        private static string Key() => Random.Shared.Next(100000, 999999).ToString();

        [Fact]
        public async Task OrderPreviewedAtTheTerminal_IsShippedWithAPalletOfAnEggHouse_AndTheShipmentReachesTheServer()
        {
            await using var admin = await server.ConnectClientAsync();
            var farm = await new BarnEntrySyncTests(server).CreateFarmAsync(admin);
            var customer = new Customer { Code = "C" + Key(), Name = "Cliente", IsActive = true };
            customer.Id = await admin.Get<ICustomerService>().AddAsync(customer);
            var orderId = await admin.Get<IDocumentService>().SaveDocumentAsync(new Document
            {
                DocumentTypeId = DocumentType.ECId, SeriesId = farm.Series.Id, DocumentStatusId = DocumentStatus.ConfirmedId, Date = DateTime.Today,
                CustomerId = customer.Id, OriginLocationId = farm.Building.Id,
                DocumentLines = [new DocumentLine { LineNumber = 1, DocumentLineType = DocumentLineType.Item, ProductId = farm.Product.Id, UOMId = UOM.BaseUnitId, Quantity = 360 }]
            });
            await using var terminal = await BarnEntryTerminal.StartAsync(server, farm);
            // The order saved on the server reaches the terminal's local database through this
            // full sync, before the screens that look it up are built.
            await terminal.UI.RunOnUIThreadAsync(() => terminal.Sync.SyncAll());
            terminal.Get<SessionManager>().StartTerminalSession(Guid.NewGuid(), farm.TerminalId, true);
            var entry = await terminal.UI.RunOnUIThreadAsync(() => new StockEntryViewModel());
            await terminal.UI.RunOnUIThreadAsync(entry.EnsureInitializedAsync);
            // The product is selected only after initialization returns, so the quantity is set
            // once the farm's product is selected.
            await terminal.UntilAsync(() => entry.SelectedProduct?.Id == farm.Product.Id);
            // 360 matches the order's quantity, so the pallet holds exactly what the shipment
            // takes. The final assertion relies on the pallet being emptied.
            await terminal.UI.RunOnUIThreadAsync(() => { entry.Quantity = 360; return entry.SaveCommand.ExecuteAsync(null); });
            // The egg entry made exactly one pallet in the farm's series. Single fails if there
            // are none or more.
            var pallet = terminal.Local(db => db.HandlingUnits.AsNoTracking().Single(h => h.SeriesId == farm.Series.Id));

            var preview = await terminal.UI.RunOnUIThreadAsync(() => new DocumentECPreviewViewModel(orderId));
            await terminal.UntilAsync(() => preview.DocumentModel != null);
            // Built from the order's id; the shipment's RelatedDocumentId is checked against it
            // below.
            var shipping = await terminal.UI.RunOnUIThreadAsync(() => new DocumentEXDetailViewModel(null, orderId));
            await terminal.UI.RunOnUIThreadAsync(shipping.EnsureInitializedAsync);
            // The pallet's stock is confirmed in its allocation dialog as it is offered.
            TerminalDialog.Answer = viewModel =>
            {
                // Only the allocation selection dialog is expected here; any other dialog fails
                // this cast.
                var selection = (DocumentLineAllocationSelectionViewModel)viewModel!;
                // The dialog loads its stock levels by posting to the UI thread, and this handler
                // is blocking that thread. So the posted work is run here until a stock level is
                // chosen.
                terminal.UI.RunUntil(() => selection.SelectedStockLevel != null);
                selection.ConfirmCommand.Execute(null);
            };
            // The scanned pallet identifier leads to the allocation dialog that the handler above
            // answers.
            await terminal.UI.RunOnUIThreadAsync(() => shipping.HandleTextInputAsync(pallet.HandlingUnitIdentifier));
            await terminal.UI.RunOnUIThreadAsync(() => shipping.SaveAndFinishCommand.ExecuteAsync(null));

            // Errors shown on the terminal are checked first; otherwise they would only appear as
            // a missing shipment below.
            Assert.Empty(terminal.UI.Errors);
            var shipment = Assert.Single(await admin.Get<IDocumentService>().GetAllAsync(null,
                new DocumentFilter { DocumentTypeId = DocumentType.EXId, CustomerId = customer.Id }, ["DocumentLines.DocumentLineAllocations"]));
            var allocation = Assert.Single(Assert.Single(shipment.DocumentLines!).DocumentLineAllocations!);
            // One allocation, from the egg house the entry screen chose and the pallet it made,
            // for all 360.
            Assert.Equal(((Guid?)orderId, entry.SelectedEggHouse!.Id, pallet.Id, 360m), (shipment.RelatedDocumentId, allocation.OriginLocationId, allocation.OriginHandlingUnitId, allocation.Quantity));
            // Shipping all 360 leaves the pallet with no stock level on the server.
            Assert.Empty(await admin.Get<IInventoryService>().GetStockLevelsAsync(new InventoryFilter { HandlingUnitIds = [pallet.Id!.Value] }, false));
        }

        [Fact]
        public async Task EggReceiptWithTwoLinesOfItsLineDialog_ReachesTheServerWithItsSupplier()
        {
            await using var admin = await server.ConnectClientAsync();
            var farm = await new BarnEntrySyncTests(server).CreateFarmAsync(admin);
            var key = Key();
            var supplierId = await new ApiSupplierService(admin.Get<IApiClient>()).SaveAsync(new Supplier { Code = "F" + key, Name = "Fornecedor " + key, VatNumber = key, IsActive = true });
            var products = admin.Get<IProductService>();
            var otherProductId = await products.AddAsync(new Product
            {
                Reference = "OR" + key, Name = "Ovos " + key, IsActive = true, ProductTypeId = ProductType.RawEggId, UOMId = UOM.BaseUnitId,
                StockTrackingTypeId = server.LotStockTrackingTypeId
            });
            // The receipt takes the first series kept for offline terminals.
            await admin.Get<ISeriesService>().AddAsync(new Series { Code = "R" + key[..3], Name = "Série R" + key, IsActive = true, IsOffline = true });
            await using var terminal = await BarnEntryTerminal.StartAsync(server, farm);
            await terminal.UI.RunOnUIThreadAsync(() => terminal.Sync.SyncAll());
            terminal.Get<SessionManager>().StartTerminalSession(Guid.NewGuid(), farm.TerminalId, true);
            // Products are dequeued in the order the line dialogs open: the first line gets the
            // farm's product and the second gets the other one. The expected order below depends
            // on this.
            var lineProducts = new Queue<Product>();
            foreach (var id in new[] { farm.Product.Id!.Value, otherProductId })
                lineProducts.Enqueue((await terminal.UI.RunOnUIThreadAsync(() => terminal.Get<IProductService>().FindByIdAsync(id, ProductUtil.MinimalIncludes)).Unwrap())!);
            var receipt = await terminal.UI.RunOnUIThreadAsync(() => terminal.Get<EggReceiptViewModel>());
            // Suppliers and locations load asynchronously. Both lists must hold the entries picked
            // below before they are set.
            await terminal.UntilAsync(() => receipt.Suppliers.Any(s => s.Id == supplierId) && receipt.Locations.Any(l => l.Id == farm.Building.Id));

            // Each line gets its product and one allocation of what is received, as the user gives them.
            TerminalDialog.Answer = viewModel =>
            {
                if (viewModel is DocumentLineDetailViewModel line)
                {
                    line.Line.Product = new ProductModel(lineProducts.Dequeue());
                    // The first unit offered is taken, so UomOptions must have one once the
                    // product is set.
                    line.Line.SelectedUomOption = line.Line.UomOptions[0];
                    // The receipt allocation dialog this opens is answered by the other branch
                    // before the line is confirmed.
                    line.AddAllocationCommand.Execute(null);
                    line.ConfirmCommand.Execute(null);
                }
                else if (viewModel is DocumentLineAllocationReceiptViewModel received)
                {
                    // 180 on each line, which the assertion expects for both.
                    received.Quantity = 180;
                    received.ConfirmCommand.Execute(null);
                }
            };
            await terminal.UI.RunOnUIThreadAsync(() =>
            {
                receipt.SupplierDocumentReference = "GR" + key;
                receipt.SelectedSupplier = receipt.Suppliers.Single(s => s.Id == supplierId);
                receipt.SelectedLocation = receipt.Locations.Single(l => l.Id == farm.Building.Id);
                // Each call opens the line dialog answered above, taking the next queued product.
                receipt.AddLineCommand.Execute(null);
                receipt.AddLineCommand.Execute(null);
                return receipt.SaveCommand.ExecuteAsync(null);
            });

            Assert.Empty(terminal.UI.Errors);
            var document = Assert.Single(await admin.Get<IDocumentService>().GetAllAsync(null,
                new DocumentFilter { DocumentTypeId = DocumentType.RMId, SupplierId = supplierId }, ["DocumentLines"]));
            // Ordered by LineNumber so the pairs follow the order the lines were added.
            Assert.Equal([(farm.Product.Id, 180m), (otherProductId, 180m)], document.DocumentLines!.OrderBy(l => l.LineNumber).Select(l => (l.ProductId, l.Quantity)));
            // The receipt is dated with the date the screen shows, not with the time it is saved.
            Assert.Equal(receipt.Date, document.Date);
        }

        [Fact]
        public async Task SupplierReceiptSearchAtTheTerminal_ListsTheConfirmedRFOfTheSupplier_AndNotItsDraft()
        {
            await using var admin = await server.ConnectClientAsync();
            var farm = await new BarnEntrySyncTests(server).CreateFarmAsync(admin);
            var key = Key();
            var supplier = new Supplier { Code = "F" + key, Name = "Fornecedor " + key, VatNumber = key, IsActive = true };
            supplier.Id = await new ApiSupplierService(admin.Get<IApiClient>()).SaveAsync(supplier);
            // The RFs go to the farm's egg house, so the terminal's document sync brings them.
            var house = Assert.Single(await admin.Get<ILocationService>().GetAllAsync(null, new LocationFilter { ParentId = farm.Building.Id }));
            var documents = admin.Get<IDocumentService>();
            var ids = new List<Guid>();
            foreach (var statusId in new[] { DocumentStatus.ConfirmedId, DocumentStatus.DraftId })
                ids.Add(await documents.SaveDocumentAsync(new Document
                {
                    DocumentTypeId = DocumentType.RFId, SeriesId = farm.Series.Id, DocumentStatusId = statusId, Date = DateTime.Today,
                    SupplierId = supplier.Id, DestinationLocationId = house.Id
                }));
            await using var terminal = await BarnEntryTerminal.StartAsync(server, farm);
            await terminal.UI.RunOnUIThreadAsync(() => terminal.Sync.SyncAll());
            // Both the confirmed and the draft RF are in the local database, so it is the search,
            // not the sync, that leaves the draft out.
            Assert.Equal(2, terminal.Local(db => db.Documents.Count(d => d.SupplierId == supplier.Id)));

            var search = await terminal.UI.RunOnUIThreadAsync(() => new DocumentRFSearchViewModel(supplier));
            await terminal.UntilAsync(() => search.Items.Count > 0);

            // ids[0] is the confirmed RF, because ConfirmedId comes first in the status array.
            Assert.Equal(ids[0], Assert.Single(search.Items).Id);
        }
    }
}

namespace System.Windows
{
    /// <summary>
    /// Stand-in for WPF's window, which the compiled view models name.
    /// </summary>
    public class Window
    {
    }
}

namespace Bralebex.UI.Wpf.Components
{
    /// <summary>
    /// Stand-in for 001's WPF TerminalDialog under the compiled dialogs' code-behind: showing a
    /// dialog hands its view model to Answer, which works it as the user would, and the
    /// code-behind closes it through DialogResult as in WPF.
    /// </summary>
    public class TerminalDialog : System.Windows.Window
    {
        /// <summary>
        /// Static, so every test in the collection shares it. Each test that opens dialogs sets it
        /// before the screen acts.
        /// </summary>
        public static Action<object?>? Answer { get; set; }

        public object? DataContext { get; set; }

        public bool? DialogResult { get; set; }

        protected void InitializeComponent()
        {
        }

        public bool? ShowDialog()
        {
            // Answer runs synchronously on the caller's thread. The answer, including any dialog
            // it opens in turn, has finished before ShowDialog returns.
            Answer?.Invoke(DataContext);
            // Whatever the code-behind set while Answer ran; null if nothing set it.
            return DialogResult;
        }
    }
}

namespace Bralebex.UI.Wpf.Interfaces
{
    /// <summary>
    /// 001's text input handler, which the compiled view models implement.
    /// </summary>
    public interface ITextInputHandler
    {
        Task HandleTextInputAsync(string text);
    }
}

namespace Bralebex.Client.Wpf.TerminalDialogs
{
    using Bralebex.Core.Entities;
    using Bralebex.Core.Filters;
    using Bralebex.UI.Wpf.Components;

    /// <summary>
    /// The search dialogs the compiled view models name, which these tests do not open.
    /// </summary>
    public class ProductSearchDialog : TerminalDialog
    {
        public Product? Result;

        public ProductSearchDialog(ProductFilter? filter = null, bool showOrderedColumn = false)
        {
        }
    }

    public class SupplierSearchDialog : TerminalDialog
    {
        public Supplier? Result;

        public SupplierSearchDialog(SupplierFilter? filter = null, bool showHasPendingRequestsFilter = false)
        {
        }
    }
}
