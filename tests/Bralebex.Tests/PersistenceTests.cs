/*
 * Builds the server's real service registration over a SQLite database in a fresh temporary
 * folder, then drives services and a repository end to end against it. The Database fixture is
 * created once for the class and migrated once before any test runs, so rows written by one test
 * stay visible to the others. To keep the tests apart, each one uses its own codes and searches by
 * its own prefix ("Frota", "Pend"). Every write and read goes through InScopeAsync, so each step
 * gets the scoped services of its own scope. Disposal releases the provider and the SQLite pools
 * before the folder is deleted.
 */
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Enums;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.ValueObjects;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.EFCore.Interfaces;
using Bralebex.Persistence.Interfaces;
using Bralebex.Server.Infrastructure;
using Microsoft.Data.Sqlite;
using Microsoft.Extensions.DependencyInjection;

namespace Bralebex.Tests;

/// <summary>
/// The DbContext, repositories and DB services as the server registers them, on a SQLite file.
/// </summary>
public class PersistenceTests(PersistenceTests.Database database) : IClassFixture<PersistenceTests.Database>
{
    /// <summary>
    /// The server's own <see cref="ServiceConfiguration"/> with its data directory in a temporary
    /// folder (settings default to SQLite there), migrated once.
    /// </summary>
    public sealed class Database : IDisposable
    {
        /// <summary>
        /// The "N" format gives the GUID as 32 hex digits without hyphens, so each fixture instance
        /// gets a folder of its own.
        /// </summary>
        private readonly string _dataDirectory = Path.Combine(Path.GetTempPath(), $"bralebex-persistence-{Guid.NewGuid():N}");

        public ServiceProvider Services { get; }

        public Database()
        {
            var services = new ServiceCollection();
            services.AddLogging();
            // The app helper for the temporary folder is registered before ConfigureServices runs;
            // the first test checks that the database file ends up under its
            // PermanentDataDirectory.
            services.AddSingleton(ServerFixture.CreateAppHelper(_dataDirectory));
            ServiceConfiguration.ConfigureServices(services);
            Services = services.BuildServiceProvider();

            // The migration service is resolved from a scope and released with it, rather than
            // taken from the root provider.
            using var scope = Services.CreateScope();
            scope.ServiceProvider.GetRequiredService<IMigrationService>().ApplyPendingMigrations();
        }

        /// <summary>
        /// The result is awaited inside the method so the scope is disposed only after the work
        /// completes; returning the task unawaited would dispose its services while the work still
        /// used them.
        /// </summary>
        public async Task<T> InScopeAsync<T>(Func<IServiceProvider, Task<T>> work)
        {
            using var scope = Services.CreateScope();
            return await work(scope.ServiceProvider);
        }

        public void Dispose()
        {
            Services.Dispose();
            // Pooled SQLite connections can keep the file open, so the pools are cleared first; a
            // folder that is still locked is left in the temp directory instead of failing the
            // run.
            SqliteConnection.ClearAllPools();
            try { Directory.Delete(_dataDirectory, true); } catch (IOException) { }
        }
    }

    [Fact]
    public async Task Services_SaveAndReadBack_ACustomerWithAnAddress_AndADocumentWithALineAndAnAllocation()
    {
        Assert.True(File.Exists(Path.Join(database.Services.GetRequiredService<IAppHelperService>().PermanentDataDirectory, "Bralebex.db")));

        // The address is part of the same object graph, so a single AddAsync saves both.
        var customerId = await database.InScopeAsync(s => s.GetRequiredService<ICustomerService>().AddAsync(new Customer
        {
            Code = "C001", Name = "Mercearia", IsActive = true,
            CustomerAddresses = [new CustomerAddress { CustomerAddressTypeCode = CustomerAddressTypeCode.Shipping, Name = "Armazém", City = "Leiria", PostalCode = "2400-001" }]
        }));
        var productId = await database.InScopeAsync(async s =>
        {
            var db = s.GetRequiredService<AppDbContext>();
            // Single throws unless exactly one tracking type has the code "lot", so the migrated
            // seed data must contain it once.
            var tracking = db.StockTrackingTypes.Single(x => x.Code == "lot");
            return await s.GetRequiredService<IProductService>().AddAsync(new Product
            {
                Reference = "OV-M", Name = "Ovos M", ProductTypeId = ProductType.RawEggId, UOMId = UOM.BaseUnitId, StockTrackingTypeId = tracking.Id
            });
        });
        var seriesId = await database.InScopeAsync(s => s.GetRequiredService<ISeriesService>().AddAsync(new Series { Code = "A", Name = "Série A", IsActive = true }));
        // No number, customer name or series code is set here; the assertions below check what the
        // save fills in.
        var documentId = await database.InScopeAsync(s => s.GetRequiredService<IDocumentService>().SaveDocumentAsync(new Document
        {
            DocumentTypeId = DocumentType.GRId, SeriesId = seriesId, DocumentStatusId = DocumentStatus.DraftId, Date = DateTime.Now, CustomerId = customerId,
            DocumentLines =
            [
                new DocumentLine
                {
                    LineNumber = 1, DocumentLineType = DocumentLineType.Item, ProductId = productId, UOMId = UOM.BaseUnitId, Quantity = 30,
                    DocumentLineAllocations = [new DocumentLineAllocation { UOMId = UOM.BaseUnitId, Quantity = 30, OriginLocationId = Location.ProductionId }]
                }
            ]
        }));

        var customer = await database.InScopeAsync(s => s.GetRequiredService<ICustomerService>().FindByIdAsync(customerId, [nameof(Customer.CustomerAddresses)]));
        // The dotted path loads allocations beneath each line, in the same way the plain name
        // loads the status changes.
        var document = await database.InScopeAsync(s => s.GetRequiredService<IDocumentService>().FindByIdAsync(documentId, ["DocumentLines.DocumentLineAllocations", nameof(Document.DocumentStatusChanges)]));

        var address = Assert.Single(customer!.CustomerAddresses!);
        Assert.Equal(("Leiria", CustomerAddressTypeCode.Shipping), (address.City, address.CustomerAddressTypeCode));
        // Series "A" is created in this test, so its first document is numbered 1; CustomerName
        // and SeriesCode are copied in from the customer and the series.
        Assert.Equal(("Mercearia", "A", 1), (document.CustomerName, document.SeriesCode, document.Number));
        var line = Assert.Single(document.DocumentLines!);
        Assert.Equal(("OV-M", "Ovos M", UOM.BaseUnitId), (line.ProductReference, line.Description, line.MainUOMId));
        var allocation = Assert.Single(line.DocumentLineAllocations);
        // ProductId and DocumentId are not set on the allocation, so the save must have filled
        // them; 30 base units give a MainUOMQuantity of 30.
        Assert.Equal((productId, documentId, 30m, "un"), (allocation.ProductId, allocation.DocumentId, allocation.MainUOMQuantity, allocation.UOMAbbreviation));
        // Saving a new draft records exactly one status change, to Draft.
        Assert.Equal(DocumentStatus.DraftId, Assert.Single(document.DocumentStatusChanges!).NewDocumentStatusId);
    }

    [Fact]
    public async Task CarrierRepository_PageOfTheFilteredSearch_HasTheRightRowsCountAndOrder()
    {
        var (page, count) = await database.InScopeAsync(async s =>
        {
            var carriers = s.GetRequiredService<ICarrierRepository>();
            // Five names match "Frota" and one of them is inactive, while "Outra" is left out by
            // the search term, so four carriers remain.
            foreach (var (name, active) in new[] { ("Frota 1", true), ("Frota 2", true), ("Frota 3", true), ("Frota 4", false), ("Frota 5", true), ("Outra", true) })
            {
                await carriers.AddAsync(new Carrier { Code = name, VatNumber = name, Name = name, IsActive = active });
            }

            var filter = new CarrierFilter { IsActive = true };
            // Sorted descending, the four rows are Frota 5, 3, 2, 1; with both paging arguments at
            // 2, the second page of two holds Frota 2 and Frota 1.
            var page = await carriers.GetPaginatedAsync(2, 2, "Frota", filter, [new OrderCriterion<Carrier>(c => c.Name, SortDirection.Descending)]);
            // The count uses the same search and filter but no paging, so it is 4 and not the page
            // size.
            return (page, await carriers.GetCountAsync("Frota", filter));
        });

        Assert.Equal(["Frota 2", "Frota 1"], page.Select(c => c.Name));
        Assert.Equal(4, count);
    }

    [Fact]
    public async Task CustomerService_FilteredPage_KeepsOnlyActiveCustomersWithAConfirmedOrder()
    {
        var seriesId = await database.InScopeAsync(s => s.GetRequiredService<ISeriesService>().AddAsync(new Series { Code = "P", Name = "Série P", IsActive = true }));
        // Only "Pend A" is both active and ordered: B has no order, and C has an order but is
        // inactive.
        foreach (var (name, active, ordered) in new[] { ("Pend A", true, true), ("Pend B", true, false), ("Pend C", false, true) })
        {
            var customerId = await database.InScopeAsync(s => s.GetRequiredService<ICustomerService>().AddAsync(new Customer { Code = name, Name = name, IsActive = active }));
            if (ordered)
            {
                // A confirmed EC document is what the HasPendingOrders filter matches, as the
                // single expected result shows.
                await database.InScopeAsync(s => s.GetRequiredService<IDocumentService>().SaveDocumentAsync(new Document
                {
                    DocumentTypeId = DocumentType.ECId, SeriesId = seriesId, DocumentStatusId = DocumentStatus.ConfirmedId, Date = DateTime.Now, CustomerId = customerId
                }));
            }
        }

        var result = await database.InScopeAsync(s => s.GetRequiredService<ICustomerService>()
            .GetPaginatedAsync(1, 10, "Pend", new CustomerFilter { IsActive = true, HasPendingOrders = true }));

        Assert.Equal("Pend A", Assert.Single(result.Items).Name);
        // TotalItems counts the filtered rows, not the page size of 10.
        Assert.Equal(1, result.TotalItems);
    }
}
