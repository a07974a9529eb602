/*
 * Integration tests that drive server jobs through a connected client. Each test opens its own
 * client from the shared ServerFixture and creates the master data it needs, with codes built from
 * a random six-digit key. It saves through an Api*Service or through a service taken from the
 * client, then reads the result back, often with include paths, to check what the server stored.
 * The tests cover users and role permissions with login, terminal template screen order, BOMs,
 * handling unit types with pack specs, order fulfilment states, the SSCC and lot counters, offline
 * shipments with unit conversion, and production batches filtered by packing centre.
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
/// Server jobs of the master data, documents, counters, offline shipments and production
/// batches, through the client's Api*Services (the hub proxy where there is none).
/// </summary>
[Collection(ServerCollection.Name)]
public class HubJobTests(ServerFixture server)
{
    /// <summary>
    /// Random.Next excludes its upper bound, so keys run from 100000 to 999998 and always have six
    /// digits; the key[..3] slices below rely on that length.
    /// </summary>
    private static string Key() => Random.Shared.Next(100000, 999999).ToString();

    [Fact]
    public async Task UserWithARoleAndItsPermission_LogsInAndReadsBackItsPermission()
    {
        await using var client = await server.ConnectClientAsync();
        var key = Key();
        var roles = new ApiRoleService(client.Get<IApiClient>(), client.Events);
        var users = new ApiUserService(client.Get<IApiClient>(), client.Events);

        // Only the permission code is stored here; the read at the end checks that it comes back
        // as the Permission value.
        var roleId = await roles.AddAsync(new Role { Name = "Expedição " + key, RolePermissions = [new RolePermission { PermissionCode = Permission.AccessBackoffice.Code }] });
        var userId = await users.AddAsync(new User
        {
            Username = "u" + key, Name = "Utilizador " + key, Password = "segredo", PinCode = key, UserRoles = [new UserRole { RoleId = roleId }]
        });
        // Logs in with the username and password just set, and the user id returned by the login
        // must match the id that AddAsync returned.
        var login = await client.Hub.Auth_Login("u" + key, "segredo");
        // The nested include loads the user's roles, each role and that role's permission rows in
        // one read.
        var user = await users.FindByIdAsync(userId, ["UserRoles.Role.RolePermissions"]);

        Assert.Equal(userId, login.User!.Id);
        var role = Assert.Single(user!.UserRoles!).Role!;
        Assert.Equal(roleId, role.Id);
        Assert.Equal([Permission.AccessBackoffice], role.Permissions);
    }

    [Fact]
    public async Task TerminalWithATemplate_ReadsBackTheTemplatesScreensInOrder()
    {
        await using var client = await server.ConnectClientAsync();
        var key = Key();
        var templates = new ApiTerminalTemplateService(client.Get<IApiClient>(), client.Events);
        var terminals = new ApiTerminalService(client.Get<IApiClient>(), client.Events);
        var packingCentre = await client.CreatePackingCentreAsync("PT" + key);
        var series = await client.CreateSeriesAsync("T" + key[..3]);

        // Screens are added with sort orders 2 then 1, so the order checked at the end comes from
        // SortOrder and not from insertion order.
        var templateId = await templates.AddAsync(new TerminalTemplate
        {
            Name = "Modelo " + key,
            TerminalTemplateScreens =
            [
                new TerminalTemplateScreen { TerminalScreenId = TerminalScreen.ShippingId, SortOrder = 2 },
                new TerminalTemplateScreen { TerminalScreenId = TerminalScreen.InternalMovementId, SortOrder = 1 }
            ]
        });
        // Links the terminal to the template through TerminalTemplateId; the printer and report
        // fields are set to empty strings.
        var terminalId = await terminals.AddAsync(new Terminal
        {
            Code = "T" + key, Name = "Portátil " + key, TerminalTypeId = TerminalType.HandheldId, LocationId = packingCentre.Id, SeriesId = series.Id,
            TerminalTemplateId = templateId,
            DocumentPrinter = "", DocumentReport = "", PalletLabelPrinter = "", PalletLabelReport = "", ExpPalletLabelPrinter = "",
            ExpPalletLabelReport = "", PackagingLabelPrinter = "", PackagingLabelReport = "", FreedotFolder = ""
        });
        var terminal = await terminals.FindByIdAsync(terminalId, ["TerminalTemplate.TerminalTemplateScreens.TerminalScreen"]);

        Assert.Equal(templateId, terminal.TerminalTemplate!.Id);
        Assert.Equal([TerminalScreen.InternalMovementCode, TerminalScreen.ShippingCode],
            terminal.TerminalTemplate.TerminalTemplateScreens!.OrderBy(s => s.SortOrder).Select(s => s.TerminalScreen!.Code));
    }

    [Fact]
    public async Task ProductWithPackaging_GetsABomOfAComponent()
    {
        await using var client = await server.ConnectClientAsync();
        var key = Key();
        // Each Gtin call yields a 14-digit code: 0560, the six-digit key, a three-digit suffix
        // that differs per product, and a computed check digit.
        var product = await client.CreateProductAsync("PB" + key, Gtin("0560" + key + "111"));
        var component = await client.CreateProductAsync("PC" + key, Gtin("0560" + key + "222"));
        var boms = new ApiBOMService(client.Get<IApiClient>());

        var bomId = await boms.AddAsync(new BOM
        {
            Name = "Embalar " + key, BaseQuantity = 1, ProductId = product.Id!.Value,
            Lines = [new BOMLine { LineNumber = 1, ProductId = component.Id, ProductQuantity = 12, UOMId = UOM.BaseUnitId }]
        });
        // GetByProductIdAsync returns a list; the test expects exactly one BOM for the new
        // product.
        var bom = Assert.Single((await boms.GetByProductIdAsync(product.Id.Value, ["Lines"]))!);

        // The packaging of quantity 12 is asserted on the product that CreateProductAsync
        // returned, not on the BOM.
        Assert.Equal(12, Assert.Single(product.ProductPackagings!).Quantity);
        Assert.Equal(bomId, bom.Id);
        var line = Assert.Single(bom.Lines!);
        Assert.Equal((component.Id, 12m), (line.ProductId, line.ProductQuantity));
    }

    [Fact]
    public async Task HandlingUnitTypeAndAPackSpecOnIt_AreSavedAndReadBack()
    {
        await using var client = await server.ConnectClientAsync();
        var key = Key();
        var types = client.Get<IHandlingUnitTypeService>();
        var packSpecs = new ApiPackSpecService(client.Get<IApiClient>(), client.Events);
        var product = await client.CreateProductAsync("PS" + key, Gtin("0560" + key + "333"));

        // The type is saved with quantity 6 and then updated to 8, so an 8 read through the pack
        // spec shows that the update reached the store.
        var typeId = await types.AddAsync(new HandlingUnitType { Code = "box" + key, Name = "Caixa " + key, Quantity = 6 });
        var type = await types.FindByIdAsync(typeId);
        type!.Quantity = 8;
        await types.UpdateAsync(type);
        await packSpecs.AddAsync(new PackSpec
        {
            Code = "PS" + key, Name = "Paletização " + key, HandlingUnitTypeId = typeId, IsActive = true,
            PackSpecProducts = [new PackSpecProduct { Name = product.Name, ProductId = product.Id, Quantity = 40 }]
        });
        var packSpec = await packSpecs.FindByCodeAsync("PS" + key, ["HandlingUnitType", "PackSpecProducts"]);

        Assert.Equal(("box" + key, 8d), (packSpec!.HandlingUnitType!.Code, packSpec.HandlingUnitType.Quantity));
        // PackSpecProducts[0] is the same single entry that Assert.Single has just checked.
        Assert.Equal((product.Id, 40m), (Assert.Single(packSpec.PackSpecProducts).ProductId, packSpec.PackSpecProducts[0].Quantity));
    }

    [Fact]
    public async Task OrderLineTakenByAShippingDocument_MovesTheOrderFromNotShippedToPartialToComplete()
    {
        await using var client = await server.ConnectClientAsync();
        var key = Key();
        var location = await client.CreatePackingCentreAsync("PF" + key);
        var series = await client.CreateSeriesAsync("F" + key[..3]);
        var product = await client.CreateProductAsync("PF" + key, Gtin("0560" + key + "444"));
        var customers = client.Get<ICustomerService>();
        var customer = new Customer { Code = "CF" + key, Name = "Cliente " + key, IsActive = true };
        customer.Id = await customers.AddAsync(customer);
        var documents = client.Get<IDocumentService>();

        // The EC order is saved as Confirmed with one line of 10 units; its line id is read back
        // because the shipping lines point at it.
        var orderId = await documents.SaveDocumentAsync(new Document
        {
            DocumentTypeId = DocumentType.ECId, SeriesId = series.Id, DocumentStatusId = DocumentStatus.ConfirmedId, Date = DateTime.Today,
            CustomerId = customer.Id, OriginLocationId = location.Id,
            DocumentLines = [new DocumentLine { LineNumber = 1, DocumentLineType = DocumentLineType.Item, ProductId = product.Id, UOMId = UOM.BaseUnitId, Quantity = 10 }]
        });
        var orderLine = Assert.Single((await documents.FindByIdAsync(orderId, ["DocumentLines"])).DocumentLines!);
        var before = await client.Hub.Document_GetFulfilmentStatesAsync([orderId]);
        // Each call saves a separate EX draft whose single line points at the order and its line
        // through OriginDocumentId and OriginDocumentLineId; only the quantity changes between
        // calls.
        async Task ShipAsync(decimal quantity) => await documents.SaveDocumentAsync(new Document
        {
            DocumentTypeId = DocumentType.EXId, SeriesId = series.Id, DocumentStatusId = DocumentStatus.DraftId, Date = DateTime.Today,
            CustomerId = customer.Id, OriginLocationId = location.Id, RelatedDocumentId = orderId,
            DocumentLines =
            [
                new DocumentLine
                {
                    LineNumber = 1, DocumentLineType = DocumentLineType.Item, ProductId = product.Id, UOMId = UOM.BaseUnitId, Quantity = quantity,
                    OriginDocumentId = orderId, OriginDocumentLineId = orderLine.Id
                }
            ]
        });
        // Shipping 4 of 10 gives Partial. The further 6 brings the total to 10, which the last
        // assertions see as Complete and as a fulfilled quantity of 10 for the order line.
        await ShipAsync(4);
        var partial = await client.Hub.Document_GetFulfilmentStatesAsync([orderId]);
        await ShipAsync(6);
        var complete = await client.Hub.Document_GetFulfilmentStatesAsync([orderId]);

        Assert.Equal(FulfillmentStateCode.NotShipped, before[orderId]);
        Assert.Equal(FulfillmentStateCode.Partial, partial[orderId]);
        Assert.Equal(FulfillmentStateCode.Complete, complete[orderId]);
        Assert.Equal(10m, (await client.Hub.Document_GetFulfilledQuantitiesAsync([orderId]))[orderLine.Id!.Value]);
    }

    /// <summary>
    /// A company prefix and a production date that no other test uses, so both counters start.
    /// </summary>
    [Fact]
    public async Task SequenceCounters_TwoHandlingUnitsGetConsecutiveSsccs_AndTheLotCounterCountsPerDay()
    {
        await using var client = await server.ConnectClientAsync();
        var key = Key();
        var counters = new ApiSequenceCounterService(client.Get<IApiClient>(), client.Events);
        var handlingUnits = client.Get<IHandlingUnitService>();
        // Looks up the standard pallet type by code; Single requires exactly one match.
        var pallet = (await client.Get<IHandlingUnitTypeService>().GetAllAsync()).Single(t => t.Code == HandlingUnitType.PalletCode);
        // The digit 9 plus the six-digit key gives a seven-digit prefix. That leaves room for a
        // nine-digit serial: 1 + 7 + 9 = 17 digits before the check digit.
        var company = new Company { GS1Prefix = "9" + key };
        // Picks a day between 2090 and about eight years later, so the lot counter for it is
        // unused as well.
        var day = new DateTime(2090, 1, 1).AddDays(Random.Shared.Next(0, 3000));

        var first = await handlingUnits.FindByIdAsync(await HandlingUnitUtil.CreateSsccAsync(company, pallet.Id!.Value, counters, handlingUnits));
        var second = await handlingUnits.FindByIdAsync(await HandlingUnitUtil.CreateSsccAsync(company, pallet.Id.Value, counters, handlingUnits));
        // The first two dates fall on the same day, five hours apart, so they share a counter and
        // get 1 and 2; the next day starts again at 1.
        var lots = (await counters.AllocateNextLotNumberAsync(day), await counters.AllocateNextLotNumberAsync(day.AddHours(5)), await counters.AllocateNextLotNumberAsync(day.AddDays(1)));

        // The expected SSCC is extension digit 0, then the prefix, then serial 1 padded to nine
        // digits, then GtinUtil's check digit over those 17 digits.
        Assert.Equal("09" + key + "000000001" + GtinUtil.CalculateCheckDigit("09" + key + "000000001"), first!.HandlingUnitIdentifier);
        Assert.Equal("09" + key + "000000002" + GtinUtil.CalculateCheckDigit("09" + key + "000000002"), second!.HandlingUnitIdentifier);
        Assert.Equal((1L, 2L, 1L), lots);
    }

    [Fact]
    public async Task OfflineShipmentWithALineAndAllocation_IsReadBackWithThem()
    {
        await using var client = await server.ConnectClientAsync();
        var key = Key();
        var location = await client.CreatePackingCentreAsync("PO" + key);
        var product = await client.CreateProductAsync("PO" + key, Gtin("0560" + key + "555"));
        var customer = new Customer { Code = "CO" + key, Name = "Cliente " + key, IsActive = true };
        customer.Id = await client.Get<ICustomerService>().AddAsync(customer);
        var shipments = new ApiOfflineShipmentService(client.Get<IApiClient>(), client.Events);

        // Quantity 2 with UOMToMainNumerator 12 over denominator 1 gives 2 * 12 / 1 = 24 in the
        // main unit, the value read back on both the line and the allocation.
        var id = await shipments.SaveAsync(new OfflineShipment
        {
            OfflineShipmentStatusCode = OfflineShipmentStatusCode.Open, Date = DateTime.Today, OriginLocationId = location.Id, CustomerId = customer.Id,
            OfflineShipmentLines =
            [
                new OfflineShipmentLine
                {
                    LineNumber = 1, ProductId = product.Id, Description = product.Name, Quantity = 2, UOMId = UOM.BaseUnitId, UOMToMainNumerator = 12, UOMToMainDenominator = 1,
                    OfflineShipmentLineAllocations =
                    [
                        new OfflineShipmentLineAllocation
                        {
                            Product = product, Quantity = 2, UOMId = UOM.BaseUnitId, UOMToMainNumerator = 12, UOMToMainDenominator = 1, LotCode = "LO" + key, HandlingUnitIdentifier = "SSCC" + key
                        }
                    ]
                }
            ]
        });
        var shipment = await shipments.FindByIdAsync(id, ["OfflineShipmentLines.OfflineShipmentLineAllocations"]);

        // Barcode is not set in the object that was saved, so a non-empty value means the save
        // assigned one.
        Assert.False(string.IsNullOrEmpty(shipment!.Barcode));
        var line = Assert.Single(shipment.OfflineShipmentLines!);
        Assert.Equal((product.Id, 24m), (line.ProductId, line.MainUOMQuantity));
        var allocation = Assert.Single(line.OfflineShipmentLineAllocations!);
        Assert.Equal(("LO" + key, "SSCC" + key, 24m), (allocation.LotCode, allocation.HandlingUnitIdentifier, allocation.MainUOMQuantity));
    }

    [Fact]
    public async Task ProductionBatchOfARun_IsSavedAndListedForItsPackingCentre()
    {
        await using var client = await server.ConnectClientAsync();
        var key = Key();
        var packingCentre = await client.CreatePackingCentreAsync("PL" + key);
        var grader = await client.CreateEggGraderAsync("GL" + key, packingCentre);
        var series = await client.CreateSeriesAsync("B" + key[..3]);
        // A run on a grader of the same packing centre is saved first so that the batch can
        // reference its id.
        var runId = await client.Get<IProductionRunService>().SaveAsync(new ProductionRun
        {
            Date = DateTime.Today, StartDateTime = DateTime.Now, EggGraderId = grader.Id, PackingCenterLocationId = packingCentre.Id,
            ProductionRunStatusId = ProductionRunStatus.InProgressId
        });
        var batches = new ApiProductionBatchService(client.Get<IApiClient>(), client.Events);

        var id = await batches.SaveAsync(new ProductionBatch
        {
            ProductionRunId = runId, SeriesId = series.Id, PackingCenterLocationId = packingCentre.Id, ProductionDate = DateTime.Today,
            LotSequenceNumber = 7, BatchCode = "B" + key, TradeLotCode = "TL" + key, StartDateTime = DateTime.Now
        });
        var batch = await batches.FindByIdAsync(id, ["ProductionRun"]);
        // The packing centre was just created, so the filter should match only this batch;
        // Assert.Single checks exactly that.
        var listed = await batches.GetAllAsync(filter: new Bralebex.Core.Filters.ProductionBatchFilter { PackingCenterLocationIds = [packingCentre.Id!.Value] });

        Assert.Equal(("B" + key, "TL" + key, runId), (batch!.BatchCode, batch.TradeLotCode, batch.ProductionRun!.Id));
        Assert.Equal(id, Assert.Single(listed!).Id);
    }

    /// <summary>
    /// Applies weights 3,1,3,... from the left over 13 digits, which puts weight 3 on the rightmost
    /// body digit as the GTIN rule needs. For example, 0560123456111 sums to 69 and gets check
    /// digit 1.
    /// </summary>
    private static string Gtin(string first13)
    {
        var sum = first13.Select((c, i) => (c - '0') * (i % 2 == 0 ? 3 : 1)).Sum();
        // The outer % 10 turns a sum ending in 0 into check digit 0 instead of 10.
        return first13 + (10 - sum % 10) % 10;
    }
}
