/*
 * Defines the Entity Framework Core context for the application's relational store. It is a sealed
 * context that exposes a queryable set per listed entity type, turns off lazy loading when
 * constructed, attaches two interceptors while its options are configured, and builds the model
 * from separate configuration classes. Callers create it only through its options-taking
 * constructor, then query the sets and persist changes through SaveChanges. EF Core hands each
 * interceptor the events that match the interceptor interfaces it implements. The model assembled
 * in OnModelCreating is built once per context type and cached by EF Core, so those configuration
 * calls shape every instance.
 */
using Bralebex.Core.Entities;
using Bralebex.Persistence.EFCore.Configurations;
using Bralebex.Persistence.EFCore.Interceptors;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Diagnostics;

namespace Bralebex.Persistence.EFCore.DbContexts;

/// <summary>
/// Sealed, so no subclass can alter the interceptor registration or the model setup below; mapping
/// changes have to go through the configuration classes applied in OnModelCreating or through this
/// file.
/// </summary>
public sealed class AppDbContext : DbContext
{
    /// <summary>
    /// The DbContext base constructor finds public DbSet properties that have setters and assigns
    /// them. C# runs these property initializers before the base constructor, so default! only
    /// silences nullable warnings and is replaced before any caller can read it. Unless a
    /// configuration class sets a table name, EF Core's convention names the table after the
    /// property, so renaming a property here can change the mapped table.
    /// </summary>
    public DbSet<Address>                                  Addresses                                  { get; set; } = default!;
    public DbSet<BackofficeConfiguration>                  BackofficeConfigurations                   { get; set; } = default!;
    public DbSet<BackofficeWorkstation>                    BackofficeWorkstations                     { get; set; } = default!;
    public DbSet<BackofficeDocumentTypeSeriesDefault>      BackofficeDocumentTypeSeriesDefaults       { get; set; } = default!;
    public DbSet<BOM>                                      BOMs                                       { get; set; } = default!;
    public DbSet<BOMLine>                                  BOMLines                                   { get; set; } = default!;
    public DbSet<Carrier>                                  Carriers                                   { get; set; } = default!;
    public DbSet<Company>                                  Companies                                  { get; set; } = default!;
    public DbSet<Country>                                  Countries                                  { get; set; } = default!;
    public DbSet<Customer>                                 Customers                                  { get; set; } = default!;
    public DbSet<CustomerAddress>                          CustomerAddresses                          { get; set; } = default!;
    /// <summary>
    /// Querying a set sends SQL to the database each time it is enumerated, and results are tracked
    /// unless AsNoTracking is used. Find and FindAsync look among already tracked entities before
    /// issuing a query.
    /// </summary>
    public DbSet<Document>                                 Documents                                  { get; set; } = default!;
    public DbSet<DocumentEggGradingResult>                 DocumentEggGradingResults                  { get; set; } = default!;
    public DbSet<DocumentLine>                             DocumentLines                              { get; set; } = default!;
    public DbSet<DocumentLineAllocation>                   DocumentLineAllocations                    { get; set; } = default!;
    public DbSet<DocumentProductionBatch>                  DocumentProductionBatches                  { get; set; } = default!;
    public DbSet<DocumentStatus>                           DocumentStatuses                           { get; set; } = default!;
    public DbSet<DocumentStatusChange>                     DocumentStatusChanges                      { get; set; } = default!;
    public DbSet<DocumentType>                             DocumentTypes                              { get; set; } = default!;
    public DbSet<DocumentTypeDocumentStatusMapping>         DocumentTypeDocumentStatusMappings         { get; set; } = default!;
    public DbSet<Driver>                                   Drivers                                    { get; set; } = default!;
    public DbSet<EggDefect>                                EggDefects                                 { get; set; } = default!;
    public DbSet<EggGrader>                                EggGraders                                 { get; set; } = default!;
    public DbSet<EggGraderProduct>                         EggGraderProducts                          { get; set; } = default!;
    public DbSet<EggGraderType>                            EggGraderTypes                             { get; set; } = default!;
    public DbSet<EggGrade>                                 EggGrades                                  { get; set; } = default!;
    public DbSet<EggGraderEquipment>                       EggGraderEquipments                        { get; set; } = default!;
    public DbSet<EggGraderEquipmentConsumable>              EggGraderEquipmentConsumables              { get; set; } = default!;
    public DbSet<EggGraderLayingHouse>                     EggGraderLayingHouses                      { get; set; } = default!;
    public DbSet<EggGraderProductionSystemMapping>         EggGraderProductionSystemMappings          { get; set; } = default!;
    public DbSet<EggGraderProductMapping>                  EggGraderProductMappings                   { get; set; } = default!;
    public DbSet<EggProducerSite>                          EggProducerSites                           { get; set; } = default!;
    public DbSet<EggProductionSystem>                      EggProductionSystems                       { get; set; } = default!;
    public DbSet<EggSize>                                  EggSizes                                   { get; set; } = default!;
    /// <summary>
    /// Add marks an entity as Added, together with new entities reachable through its navigations;
    /// nothing is written until SaveChanges runs, and all pending changes are sent together at that
    /// point.
    /// </summary>
    public DbSet<Employee>                                 Employees                                  { get; set; } = default!;
    public DbSet<HandlingUnit>                             HandlingUnits                              { get; set; } = default!;
    public DbSet<HandlingUnitProduct>                      HandlingUnitProducts                       { get; set; } = default!;
    public DbSet<HandlingUnitType>                         HandlingUnitTypes                          { get; set; } = default!;
    /// <summary>
    /// Remove marks an entity as Deleted; the row goes on the next SaveChanges, and what happens to
    /// dependent rows follows the delete behavior in the matching configuration or EF Core's
    /// defaults.
    /// </summary>
    public DbSet<Location>                                 Locations                                  { get; set; } = default!;
    public DbSet<LocationType>                             LocationTypes                              { get; set; } = default!;
    public DbSet<Lot>                                      Lots                                       { get; set; } = default!;
    public DbSet<LotType>                                  LotTypes                                   { get; set; } = default!;
    public DbSet<OfflineShipment>                          OfflineShipments                           { get; set; } = default!;
    public DbSet<OfflineShipmentLine>                      OfflineShipmentLines                       { get; set; } = default!;
    public DbSet<OfflineShipmentLineAllocation>            OfflineShipmentLineAllocations             { get; set; } = default!;
    public DbSet<PackagingMaterialAllocation>              PackagingMaterialAllocations               { get; set; } = default!;
    public DbSet<PackagingMaterialType>                    PackagingMaterialTypes                     { get; set; } = default!;
    public DbSet<PackSpec>                                 PackSpecs                                  { get; set; } = default!;
    public DbSet<PackSpecLevel>                            PackSpecLevels                             { get; set; } = default!;
    public DbSet<PackSpecOperationType>                    PackSpecOperationTypes                     { get; set; } = default!;
    public DbSet<PackSpecProduct>                          PackSpecProducts                           { get; set; } = default!;
    public DbSet<PackSpecMaterial>                         PackSpecMaterials                          { get; set; } = default!;
    public DbSet<PackSpecWarehouse>                        PackSpecWarehouses                         { get; set; } = default!;
    public DbSet<Product>                                  Products                                   { get; set; } = default!;
    public DbSet<ProductEggSizeMapping>                    ProductEggSizeMappings                     { get; set; } = default!;
    public DbSet<ProductHandlingUnitTypeMapping>           ProductHandlingUnitTypeMappings            { get; set; } = default!;
    public DbSet<ProductLocationStockSetting>              ProductLocationStockSettings               { get; set; } = default!;
    public DbSet<ProductPackaging>                         ProductPackagings                          { get; set; } = default!;
    public DbSet<ProductPackagingLine>                     ProductPackagingLines                      { get; set; } = default!;
    public DbSet<ProductType>                              ProductTypes                               { get; set; } = default!;
    public DbSet<ProductSupplier>                          ProductSuppliers                           { get; set; } = default!;
    public DbSet<ProductUom>                               ProductUoms                                { get; set; } = default!;
    /// <summary>
    /// With lazy loading off, related rows arrive only through Include in the query or through
    /// explicit loading with Entry(...).Reference(...).Load or Entry(...).Collection(...).Load, so
    /// any code path that reads a navigation must load it one of these ways first.
    /// </summary>
    public DbSet<ProductionBatch>                          ProductionBatches                          { get; set; } = default!;
    public DbSet<ProductionRun>                            ProductionRuns                             { get; set; } = default!;
    public DbSet<ProductionRunBox>                         ProductionRunBoxes                         { get; set; } = default!;
    public DbSet<ProductionRunStatus>                      ProductionRunStatuses                      { get; set; } = default!;
    public DbSet<ProductionRunProduct>                     ProductionRunProducts                      { get; set; } = default!;
    public DbSet<ProductionRunProductBatch>                ProductionRunProductBatches                { get; set; } = default!;
    public DbSet<ProductionRunSupply>                      ProductionRunSupplies                      { get; set; } = default!;
    public DbSet<ProductionRunSupplyBatch>                 ProductionRunSupplyBatches                 { get; set; } = default!;
    public DbSet<ProductionRunSupplyStatus>                ProductionRunSupplyStatuses                { get; set; } = default!;
    public DbSet<ProductionRunProductionOrder>             ProductionRunProductionOrders              { get; set; } = default!;
    public DbSet<ProductionState>                          ProductionStates                           { get; set; } = default!;
    public DbSet<Role>                                     Roles                                      { get; set; } = default!;
    public DbSet<RolePermission>                           RolePermissions                            { get; set; } = default!;
    public DbSet<SequenceCounter>                          SequenceCounters                           { get; set; } = default!;
    public DbSet<Series>                                   Series                                     { get; set; } = default!;
    public DbSet<StockTrackingType>                        StockTrackingTypes                         { get; set; } = default!;
    public DbSet<Supplier>                                 Suppliers                                  { get; set; } = default!;
    public DbSet<SupplierProductType>                      SupplierProductTypes                      { get; set; } = default!;
    public DbSet<Terminal>                                 Terminals                                  { get; set; } = default!;
    public DbSet<TerminalDocumentTemplateRule>              TerminalDocumentTemplateRules              { get; set; } = default!;
    public DbSet<TerminalQuickLocation>                     TerminalQuickLocations                     { get; set; } = default!;
    public DbSet<TerminalScreen>                           TerminalScreens                            { get; set; } = default!;
    public DbSet<TerminalState>                            TerminalStates                             { get; set; } = default!;
    public DbSet<TerminalTemplate>                         TerminalTemplates                          { get; set; } = default!;
    public DbSet<TerminalTemplateScreen>                   TerminalTemplateScreens                     { get; set; } = default!;
    public DbSet<TerminalType>                             TerminalTypes                              { get; set; } = default!;
    public DbSet<TerminalPrinter>                          TerminalPrinters                           { get; set; } = default!;
    public DbSet<TradeLot>                                 TradeLots                                  { get; set; } = default!;
    /// <summary>
    /// These two properties keep the entity names as they stand. Renaming either changes the member
    /// that callers compile against and, absent an explicit table name in configuration, changes
    /// the conventional table name too.
    /// </summary>
    public DbSet<UOM>                                      UOM                                        { get; set; } = default!;
    public DbSet<UOMCategory>                              UOMCategory                                { get; set; } = default!;
    public DbSet<User>                                     Users                                      { get; set; } = default!;
    public DbSet<UserRole>                                 UserRoles                                  { get; set; } = default!;
    public DbSet<Vehicle>                                  Vehicles                                   { get; set; } = default!;
    public DbSet<VersionInfo>                              VersionInfos                               { get; set; } = default!;

    /// <summary>
    /// The parameter is the generic options type, so options built for a different context type do
    /// not compile here. There is no parameterless constructor, and OnConfiguring below adds no
    /// database provider, so the options passed in must carry the provider and connection settings.
    /// base(options) runs before this body, so the change tracker already exists when lazy loading
    /// is switched off. A navigation that was not loaded stays at whatever value the entity gives
    /// it, such as null or an empty collection, and reading it raises no error.
    /// </summary>
    public AppDbContext(DbContextOptions<AppDbContext> options)
        : base(options)
    {
        // We never rely on lazy loading — every navigation is loaded via
        // .Include(...) or a separate query shaped for the API. Disabling
        // it avoids the silent N+1 trap where casual property access fires
        // a SELECT per parent row outside our control.
        this.ChangeTracker.LazyLoadingEnabled = false;
    }

    /// <summary>
    /// EF Core calls this while initializing the context, with a builder already holding the
    /// options given to the constructor. The interceptors added here therefore join any
    /// interceptors already in those options rather than replacing them. The instances are created
    /// inside this method, so each context that runs it gets its own pair, and any state an
    /// interceptor keeps is not shared with other contexts through this registration.
    /// </summary>
    protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
    {
        // Registering the interceptors here means they are present whichever way the options were
        // built. Both are created with parameterless constructors, so this registration cannot
        // hand them services from a dependency-injection container.
        optionsBuilder.AddInterceptors(
            new MigrationHookCommandInterceptor(),
            new TimestampsSaveChangesInterceptor());

        // The DbContext base implementation is empty, so this call adds nothing to the builder,
        // and its position relative to the interceptor registration does not change the resulting
        // options.
        base.OnConfiguring(optionsBuilder);
    }

    /// <summary>
    /// EF Core runs this once per context type, when the model is first needed, and caches the
    /// result for later instances. Nothing here can depend on per-instance state, and an edit takes
    /// effect only in a new process; schema changes still have to reach the database separately.
    /// </summary>
    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        // Later configuration of the same facet overrides earlier configuration, so putting the
        // base call first lets the explicit calls below take precedence. DbContext's own base
        // method adds nothing.
        base.OnModelCreating(modelBuilder);

        // Each ApplyConfiguration call runs that class's Configure method at once against the
        // entity's builder. Call order therefore matters only where two classes configure the same
        // facet, such as a relationship set up from both ends, and then the later call wins.
        // Entity types reachable through navigations join the model by convention even without a
        // set or a call here, but they then get conventional mapping only.
        modelBuilder.ApplyConfiguration(new AddressConfiguration());
        modelBuilder.ApplyConfiguration(new BackofficeConfigurationConfiguration());
        modelBuilder.ApplyConfiguration(new BackofficeWorkstationConfiguration());
        modelBuilder.ApplyConfiguration(new BackofficeDocumentTypeSeriesDefaultConfiguration());
        modelBuilder.ApplyConfiguration(new BOMConfiguration());
        modelBuilder.ApplyConfiguration(new BOMLineConfiguration());
        modelBuilder.ApplyConfiguration(new CarrierConfiguration());
        modelBuilder.ApplyConfiguration(new CompanyConfiguration());
        modelBuilder.ApplyConfiguration(new CountryConfiguration());
        modelBuilder.ApplyConfiguration(new CustomerConfiguration());
        modelBuilder.ApplyConfiguration(new CustomerAddressConfiguration());
        modelBuilder.ApplyConfiguration(new DocumentConfiguration());
        modelBuilder.ApplyConfiguration(new DocumentEggGradingResultConfiguration());
        modelBuilder.ApplyConfiguration(new DocumentLineConfiguration());
        modelBuilder.ApplyConfiguration(new DocumentLineAllocationConfiguration());
        modelBuilder.ApplyConfiguration(new DocumentProductionBatchConfiguration());
        modelBuilder.ApplyConfiguration(new DocumentStatusConfiguration());
        modelBuilder.ApplyConfiguration(new DocumentStatusChangeConfiguration());
        modelBuilder.ApplyConfiguration(new DocumentTypeConfiguration());
        modelBuilder.ApplyConfiguration(new DocumentTypeDocumentStatusMappingConfiguration());
        modelBuilder.ApplyConfiguration(new DriverConfiguration());
        modelBuilder.ApplyConfiguration(new EggDefectConfiguration());
        modelBuilder.ApplyConfiguration(new EggGraderConfiguration());
        modelBuilder.ApplyConfiguration(new EggGraderProductConfiguration());
        modelBuilder.ApplyConfiguration(new EggGraderTypeConfiguration());
        modelBuilder.ApplyConfiguration(new EggGraderEquipmentConfiguration());
        modelBuilder.ApplyConfiguration(new EggGraderEquipmentConsumableConfiguration());
        modelBuilder.ApplyConfiguration(new EggGraderLayingHouseConfiguration());
        modelBuilder.ApplyConfiguration(new EggGraderProductionSystemMappingConfiguration());
        modelBuilder.ApplyConfiguration(new EggGraderProductMappingConfiguration());
        modelBuilder.ApplyConfiguration(new EggGradeConfiguration());
        modelBuilder.ApplyConfiguration(new EggProducerSiteConfiguration());
        modelBuilder.ApplyConfiguration(new EggProductionSystemConfiguration());
        modelBuilder.ApplyConfiguration(new EggSizeConfiguration());
        modelBuilder.ApplyConfiguration(new EmployeeConfiguration());
        modelBuilder.ApplyConfiguration(new HandlingUnitTypeConfiguration());
        modelBuilder.ApplyConfiguration(new HandlingUnitConfiguration());
        modelBuilder.ApplyConfiguration(new HandlingUnitProductConfiguration());
        modelBuilder.ApplyConfiguration(new LocationConfiguration());
        modelBuilder.ApplyConfiguration(new LocationTypeConfiguration());
        modelBuilder.ApplyConfiguration(new LotConfiguration());
        modelBuilder.ApplyConfiguration(new LotTypeConfiguration());
        modelBuilder.ApplyConfiguration(new PackagingMaterialAllocationConfiguration());
        modelBuilder.ApplyConfiguration(new PackSpecConfiguration());
        modelBuilder.ApplyConfiguration(new PackSpecLevelConfiguration());
        modelBuilder.ApplyConfiguration(new PackSpecMaterialConfiguration());
        modelBuilder.ApplyConfiguration(new PackSpecOperationTypeConfiguration());
        modelBuilder.ApplyConfiguration(new PackSpecProductConfiguration());
        modelBuilder.ApplyConfiguration(new PackSpecWarehouseConfiguration());
        modelBuilder.ApplyConfiguration(new ProductConfiguration());
        modelBuilder.ApplyConfiguration(new ProductEggSizeMappingConfiguration());
        modelBuilder.ApplyConfiguration(new ProductHandlingUnitTypeMappingConfiguration());
        modelBuilder.ApplyConfiguration(new ProductLocationStockSettingConfiguration());
        modelBuilder.ApplyConfiguration(new ProductPackagingConfiguration());
        modelBuilder.ApplyConfiguration(new ProductPackagingLineConfiguration());
        modelBuilder.ApplyConfiguration(new ProductTypeConfiguration());
        modelBuilder.ApplyConfiguration(new ProductSupplierConfiguration());
        modelBuilder.ApplyConfiguration(new ProductUomConfiguration());
        modelBuilder.ApplyConfiguration(new ProductionBatchConfiguration());
        modelBuilder.ApplyConfiguration(new ProductionRunConfiguration());
        modelBuilder.ApplyConfiguration(new ProductionRunBoxConfiguration());
        modelBuilder.ApplyConfiguration(new ProductionRunStatusConfiguration());
        modelBuilder.ApplyConfiguration(new ProductionRunProductConfiguration());
        modelBuilder.ApplyConfiguration(new ProductionRunProductBatchConfiguration());
        modelBuilder.ApplyConfiguration(new ProductionRunProductionOrderConfiguration());
        modelBuilder.ApplyConfiguration(new ProductionRunSupplyConfiguration());
        modelBuilder.ApplyConfiguration(new ProductionRunSupplyBatchConfiguration());
        modelBuilder.ApplyConfiguration(new ProductionRunSupplyStatusConfiguration());
        modelBuilder.ApplyConfiguration(new ProductionStateConfiguration());
        modelBuilder.ApplyConfiguration(new RoleConfiguration());
        modelBuilder.ApplyConfiguration(new RolePermissionConfiguration());
        // These three calls sit outside the alphabetical run of their neighbours. Calls override
        // one another only where they touch the same facet, so this position changes the model
        // only if these classes configure something a neighbouring class also configures.
        modelBuilder.ApplyConfiguration(new OfflineShipmentConfiguration());
        modelBuilder.ApplyConfiguration(new OfflineShipmentLineConfiguration());
        modelBuilder.ApplyConfiguration(new OfflineShipmentLineAllocationConfiguration());
        modelBuilder.ApplyConfiguration(new SequenceCounterConfiguration());
        modelBuilder.ApplyConfiguration(new SeriesConfiguration());
        modelBuilder.ApplyConfiguration(new StockTrackingTypeConfiguration());
        modelBuilder.ApplyConfiguration(new SupplierConfiguration());
        modelBuilder.ApplyConfiguration(new SupplierProductTypeConfiguration());
        modelBuilder.ApplyConfiguration(new TerminalConfiguration());
        modelBuilder.ApplyConfiguration(new TerminalDocumentTemplateRuleConfiguration());
        modelBuilder.ApplyConfiguration(new TerminalQuickLocationConfiguration());
        modelBuilder.ApplyConfiguration(new TerminalScreenConfiguration());
        modelBuilder.ApplyConfiguration(new TerminalStateConfiguration());
        modelBuilder.ApplyConfiguration(new TerminalTemplateConfiguration());
        modelBuilder.ApplyConfiguration(new TerminalTemplateScreenConfiguration());
        modelBuilder.ApplyConfiguration(new TerminalTypeConfiguration());
        modelBuilder.ApplyConfiguration(new TerminalPrinterConfiguration());
        modelBuilder.ApplyConfiguration(new TradeLotConfiguration());
        modelBuilder.ApplyConfiguration(new UOMConfiguration());
        modelBuilder.ApplyConfiguration(new UOMCategoryConfiguration());
        modelBuilder.ApplyConfiguration(new UserConfiguration());
        modelBuilder.ApplyConfiguration(new UserRoleConfiguration());
        modelBuilder.ApplyConfiguration(new VehicleConfiguration());
        // A configuration class that is written but not applied in this method never runs. Its
        // entity is then mapped by conventions alone, or left out of the model if nothing else
        // reaches it, so each new entity's configuration call belongs in this list.
        modelBuilder.ApplyConfiguration(new VersionInfoConfiguration());
    }
}
