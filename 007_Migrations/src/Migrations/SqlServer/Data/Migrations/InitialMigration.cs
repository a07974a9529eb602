using Bralebex.Persistence.EFCore.DbContexts;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20260327144515_InitialMigration")]
    public partial class InitialMigration : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.CreateTable(
                name: "BackofficeWorkstations",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    MachineName = table.Column<string>(type: "nvarchar(256)", maxLength: 256, nullable: false),
                    MachineId = table.Column<string>(type: "nvarchar(256)", maxLength: 256, nullable: false),
                    LastSeenAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DocumentPrinterName = table.Column<string>(type: "nvarchar(512)", maxLength: 512, nullable: true),
                    PalletLabelsPrinterName = table.Column<string>(type: "nvarchar(512)", maxLength: 512, nullable: true),
                    ProductLabelsPrinterName = table.Column<string>(type: "nvarchar(512)", maxLength: 512, nullable: true),
                    StockListingPrinterName = table.Column<string>(type: "nvarchar(512)", maxLength: 512, nullable: true),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_BackofficeWorkstations", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "Company",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    GS1Prefix = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    Gln = table.Column<string>(type: "nvarchar(13)", maxLength: 13, nullable: true),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Company", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "Countries",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    Name = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    Iso2 = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    Iso3 = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    IsoNum = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Countries", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "DocumentStatuses",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    Code = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    Description = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_DocumentStatuses", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "DocumentTypes",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    OperationTypeCode = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    AffectsStock = table.Column<bool>(type: "bit", nullable: false),
                    UsesInTransitLocation = table.Column<bool>(type: "bit", nullable: false),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    IsAvailableInFixedTerminal = table.Column<bool>(type: "bit", nullable: false),
                    IsAvailableInMobileTerminal = table.Column<bool>(type: "bit", nullable: false),
                    Code = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    Description = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_DocumentTypes", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "EggDefects",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    Code = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_EggDefects", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "EggGraderType",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    Code = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    Description = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_EggGraderType", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "EggGrades",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    Code = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    Description = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_EggGrades", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "EggProductionSystems",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    Code = table.Column<int>(type: "int", nullable: false),
                    Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_EggProductionSystems", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "EggSizes",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    MinWeight = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: false),
                    MaxWeight = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: true),
                    Code = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    Description = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_EggSizes", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "HandlingUnitTypes",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    Code = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    Quantity = table.Column<double>(type: "float", nullable: false),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_HandlingUnitTypes", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "LocationTypes",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    Code = table.Column<string>(type: "nvarchar(450)", nullable: false),
                    IsSystem = table.Column<bool>(type: "bit", nullable: false),
                    IsRoot = table.Column<bool>(type: "bit", nullable: false),
                    ProducesEggs = table.Column<bool>(type: "bit", nullable: false),
                    HasStock = table.Column<bool>(type: "bit", nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_LocationTypes", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "LotTypes",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    Code = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    EggProductionSystemRequirement = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    EggProducerCodeRequirement = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    LayDateRequirement = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    ProductionDateRequirement = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    BestBeforeDateRequirement = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_LotTypes", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "PackagingMaterialTypes",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    Code = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_PackagingMaterialTypes", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "ProductionRunStatuses",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    Code = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    Color = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ProductionRunStatuses", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "ProductionRunSupplyStatuses",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    Code = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    Color = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ProductionRunSupplyStatuses", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "ProductionStates",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    Code = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    Color = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ProductionStates", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "Roles",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    Name = table.Column<string>(type: "nvarchar(150)", maxLength: 150, nullable: false),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    IsSystemRole = table.Column<bool>(type: "bit", nullable: false),
                    HasAllPermissions = table.Column<bool>(type: "bit", nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Roles", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "Series",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    Code = table.Column<string>(type: "nvarchar(3)", maxLength: 3, nullable: false),
                    Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Series", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "StockTrackingTypes",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    Code = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_StockTrackingTypes", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "TerminalScreens",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    Code = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_TerminalScreens", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "TerminalTemplates",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_TerminalTemplates", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "TerminalTypes",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    Code = table.Column<string>(type: "nvarchar(450)", nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_TerminalTypes", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "TradeLots",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    Code = table.Column<string>(type: "nvarchar(450)", nullable: false),
                    ProductionDate = table.Column<DateTime>(type: "datetime2", nullable: false),
                    EggProducerTypeCode = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_TradeLots", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "UOMCategory",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_UOMCategory", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "Users",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    Username = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    Email = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    Password = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    PinCode = table.Column<string>(type: "nvarchar(6)", maxLength: 6, nullable: false),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    IsSuperAdmin = table.Column<bool>(type: "bit", nullable: false),
                    IsSystemUser = table.Column<bool>(type: "bit", nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Users", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "Vehicles",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    LicensePlate = table.Column<string>(type: "nvarchar(20)", maxLength: 20, nullable: false),
                    Model = table.Column<string>(type: "nvarchar(200)", maxLength: 200, nullable: false),
                    RegistrationDate = table.Column<DateTime>(type: "datetime2", nullable: true),
                    ModelYear = table.Column<DateTime>(type: "datetime2", nullable: true),
                    Color = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    NumberOfSeats = table.Column<int>(type: "int", nullable: false),
                    NumberOfDoors = table.Column<int>(type: "int", nullable: false),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Vehicles", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "VersionInfos",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    VersionNumber = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    Description = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    ReleaseDate = table.Column<DateOnly>(type: "date", nullable: false),
                    Applied = table.Column<bool>(type: "bit", nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_VersionInfos", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "Addresses",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    CountryId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Addresses", x => x.Id);
                    table.ForeignKey(
                        name: "FK_Addresses_Countries_CountryId",
                        column: x => x.CountryId,
                        principalTable: "Countries",
                        principalColumn: "Id");
                });

            migrationBuilder.CreateTable(
                name: "Carriers",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    Code = table.Column<string>(type: "nvarchar(20)", maxLength: 20, nullable: false),
                    CountryId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    VatNumber = table.Column<string>(type: "nvarchar(20)", maxLength: 20, nullable: false),
                    Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    CarrierTypeCode = table.Column<string>(type: "nvarchar(450)", nullable: false),
                    Address = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    Address2 = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    City = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    PostalCode = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    AddressCountryId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    Phone = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    Email = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    Gln = table.Column<string>(type: "nvarchar(13)", maxLength: 13, nullable: true),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Carriers", x => x.Id);
                    table.ForeignKey(
                        name: "FK_Carriers_Countries_AddressCountryId",
                        column: x => x.AddressCountryId,
                        principalTable: "Countries",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_Carriers_Countries_CountryId",
                        column: x => x.CountryId,
                        principalTable: "Countries",
                        principalColumn: "Id");
                });

            migrationBuilder.CreateTable(
                name: "Customers",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    Code = table.Column<string>(type: "nvarchar(450)", nullable: false),
                    VatNumber = table.Column<string>(type: "nvarchar(450)", nullable: true),
                    Name = table.Column<string>(type: "nvarchar(450)", nullable: true),
                    CountryId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    Phone = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    Mobile = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    Email = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    CAE = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    Gln = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Customers", x => x.Id);
                    table.ForeignKey(
                        name: "FK_Customers_Countries_CountryId",
                        column: x => x.CountryId,
                        principalTable: "Countries",
                        principalColumn: "Id");
                });

            migrationBuilder.CreateTable(
                name: "Suppliers",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    Code = table.Column<string>(type: "nvarchar(450)", nullable: false),
                    VatNumber = table.Column<string>(type: "nvarchar(450)", nullable: false),
                    Name = table.Column<string>(type: "nvarchar(450)", nullable: true),
                    Address = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    City = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    PostalCode = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    CountryId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    Phone = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    Mobile = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    Email = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    CAE = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Suppliers", x => x.Id);
                    table.ForeignKey(
                        name: "FK_Suppliers_Countries_CountryId",
                        column: x => x.CountryId,
                        principalTable: "Countries",
                        principalColumn: "Id");
                });

            migrationBuilder.CreateTable(
                name: "DocumentTypeDocumentStatusMappings",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DocumentTypeId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DocumentStatusId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    IsInitial = table.Column<bool>(type: "bit", nullable: false),
                    IsFinal = table.Column<bool>(type: "bit", nullable: false),
                    AllowEdit = table.Column<bool>(type: "bit", nullable: false),
                    MovesStockOut = table.Column<bool>(type: "bit", nullable: false),
                    MovesStockIn = table.Column<bool>(type: "bit", nullable: false),
                    MovesOutgoing = table.Column<bool>(type: "bit", nullable: false),
                    MovesIncoming = table.Column<bool>(type: "bit", nullable: false),
                    CanBeCanceled = table.Column<bool>(type: "bit", nullable: false),
                    CanBeSelected = table.Column<bool>(type: "bit", nullable: false),
                    SortOrder = table.Column<int>(type: "int", nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_DocumentTypeDocumentStatusMappings", x => x.Id);
                    table.ForeignKey(
                        name: "FK_DocumentTypeDocumentStatusMappings_DocumentStatuses_DocumentStatusId",
                        column: x => x.DocumentStatusId,
                        principalTable: "DocumentStatuses",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_DocumentTypeDocumentStatusMappings_DocumentTypes_DocumentTypeId",
                        column: x => x.DocumentTypeId,
                        principalTable: "DocumentTypes",
                        principalColumn: "Id");
                });

            migrationBuilder.CreateTable(
                name: "PackSpecs",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    Code = table.Column<string>(type: "nvarchar(450)", nullable: false),
                    Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    HandlingUnitTypeId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_PackSpecs", x => x.Id);
                    table.ForeignKey(
                        name: "FK_PackSpecs_HandlingUnitTypes_HandlingUnitTypeId",
                        column: x => x.HandlingUnitTypeId,
                        principalTable: "HandlingUnitTypes",
                        principalColumn: "Id");
                });

            migrationBuilder.CreateTable(
                name: "ProductTypes",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    Code = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    LotTypeId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    IsComponent = table.Column<bool>(type: "bit", nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ProductTypes", x => x.Id);
                    table.ForeignKey(
                        name: "FK_ProductTypes_LotTypes_LotTypeId",
                        column: x => x.LotTypeId,
                        principalTable: "LotTypes",
                        principalColumn: "Id");
                });

            migrationBuilder.CreateTable(
                name: "RolePermissions",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    PermissionCode = table.Column<string>(type: "nvarchar(450)", nullable: false),
                    RoleId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_RolePermissions", x => x.Id);
                    table.ForeignKey(
                        name: "FK_RolePermissions_Roles_RoleId",
                        column: x => x.RoleId,
                        principalTable: "Roles",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "TerminalTemplateScreens",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    TerminalTemplateId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    TerminalScreenId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    SortOrder = table.Column<int>(type: "int", nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_TerminalTemplateScreens", x => x.Id);
                    table.ForeignKey(
                        name: "FK_TerminalTemplateScreens_TerminalScreens_TerminalScreenId",
                        column: x => x.TerminalScreenId,
                        principalTable: "TerminalScreens",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_TerminalTemplateScreens_TerminalTemplates_TerminalTemplateId",
                        column: x => x.TerminalTemplateId,
                        principalTable: "TerminalTemplates",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "UOM",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    Abbreviation = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    UomType = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    CategoryId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    BaseUomId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    Factor = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: false),
                    IsReferenceUnit = table.Column<bool>(type: "bit", nullable: false),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    IsSystemBaseUnit = table.Column<bool>(type: "bit", nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_UOM", x => x.Id);
                    table.ForeignKey(
                        name: "FK_UOM_UOMCategory_CategoryId",
                        column: x => x.CategoryId,
                        principalTable: "UOMCategory",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_UOM_UOM_BaseUomId",
                        column: x => x.BaseUomId,
                        principalTable: "UOM",
                        principalColumn: "Id");
                });

            migrationBuilder.CreateTable(
                name: "Employees",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    Code = table.Column<string>(type: "nvarchar(450)", nullable: false),
                    Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    WorkEmail = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    JobTitle = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    UserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Employees", x => x.Id);
                    table.ForeignKey(
                        name: "FK_Employees_Users_UserId",
                        column: x => x.UserId,
                        principalTable: "Users",
                        principalColumn: "Id");
                });

            migrationBuilder.CreateTable(
                name: "UserRoles",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    UserId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    RoleId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_UserRoles", x => x.Id);
                    table.ForeignKey(
                        name: "FK_UserRoles_Roles_RoleId",
                        column: x => x.RoleId,
                        principalTable: "Roles",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_UserRoles_Users_UserId",
                        column: x => x.UserId,
                        principalTable: "Users",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "CustomerAddresses",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    CustomerId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    CustomerAddressTypeCode = table.Column<string>(type: "nvarchar(450)", nullable: false),
                    Name = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    Address = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    Address2 = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    City = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    PostalCode = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    CountryId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    Gln = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_CustomerAddresses", x => x.Id);
                    table.ForeignKey(
                        name: "FK_CustomerAddresses_Countries_CountryId",
                        column: x => x.CountryId,
                        principalTable: "Countries",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_CustomerAddresses_Customers_CustomerId",
                        column: x => x.CustomerId,
                        principalTable: "Customers",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "EggProducerSites",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    Code = table.Column<string>(type: "nvarchar(450)", nullable: false),
                    AltCode = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    EggProducerTypeCode = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    EggProductionSystemId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    SupplierId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_EggProducerSites", x => x.Id);
                    table.ForeignKey(
                        name: "FK_EggProducerSites_EggProductionSystems_EggProductionSystemId",
                        column: x => x.EggProductionSystemId,
                        principalTable: "EggProductionSystems",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_EggProducerSites_Suppliers_SupplierId",
                        column: x => x.SupplierId,
                        principalTable: "Suppliers",
                        principalColumn: "Id");
                });

            migrationBuilder.CreateTable(
                name: "HandlingUnits",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    HandlingUnitTypeId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    SeriesId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    SeriesCode = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    LocationCode = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    Date = table.Column<DateTime>(type: "datetime2", nullable: false),
                    Counter = table.Column<int>(type: "int", nullable: false),
                    PackSpecId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    HandlingUnitIdentifier = table.Column<string>(type: "nvarchar(450)", nullable: false),
                    HandlingUnitIdentifierScheme = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_HandlingUnits", x => x.Id);
                    table.ForeignKey(
                        name: "FK_HandlingUnits_HandlingUnitTypes_HandlingUnitTypeId",
                        column: x => x.HandlingUnitTypeId,
                        principalTable: "HandlingUnitTypes",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_HandlingUnits_PackSpecs_PackSpecId",
                        column: x => x.PackSpecId,
                        principalTable: "PackSpecs",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_HandlingUnits_Series_SeriesId",
                        column: x => x.SeriesId,
                        principalTable: "Series",
                        principalColumn: "Id");
                });

            migrationBuilder.CreateTable(
                name: "PackSpecLevels",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    PackSpecId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    LevelNumber = table.Column<int>(type: "int", nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_PackSpecLevels", x => x.Id);
                    table.ForeignKey(
                        name: "FK_PackSpecLevels_PackSpecs_PackSpecId",
                        column: x => x.PackSpecId,
                        principalTable: "PackSpecs",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "PackSpecOperationTypes",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    PackSpecId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    OperationTypeCode = table.Column<int>(type: "int", nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_PackSpecOperationTypes", x => x.Id);
                    table.ForeignKey(
                        name: "FK_PackSpecOperationTypes_PackSpecs_PackSpecId",
                        column: x => x.PackSpecId,
                        principalTable: "PackSpecs",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "SupplierProductTypes",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    SupplierId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    ProductTypeId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_SupplierProductTypes", x => x.Id);
                    table.ForeignKey(
                        name: "FK_SupplierProductTypes_ProductTypes_ProductTypeId",
                        column: x => x.ProductTypeId,
                        principalTable: "ProductTypes",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_SupplierProductTypes_Suppliers_SupplierId",
                        column: x => x.SupplierId,
                        principalTable: "Suppliers",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "Products",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    ExpirationDays = table.Column<int>(type: "int", nullable: false),
                    ProductTypeId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    UOMId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    EggGradeId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    EggProductionSystemId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    EggDefectId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    StockTrackingTypeId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    HasQualityControl = table.Column<bool>(type: "bit", nullable: false),
                    CanBePurchased = table.Column<bool>(type: "bit", nullable: false, defaultValue: true),
                    CanBeSold = table.Column<bool>(type: "bit", nullable: false, defaultValue: true),
                    DefaultPurchaseUOMId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DefaultSalesUOMId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    OperationalUOMId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    PackagingMaterialTypeId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    EggProductionSystemRequirement = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    EggProducerCodeRequirement = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    LayDateRequirement = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    ProductionDateRequirement = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    BestBeforeDateRequirement = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    Reference = table.Column<string>(type: "nvarchar(100)", maxLength: 100, nullable: false),
                    Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    GTIN = table.Column<string>(type: "nvarchar(450)", nullable: false),
                    Barcode = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    AltReference = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    EggSizeId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Products", x => x.Id);
                    table.ForeignKey(
                        name: "FK_Products_EggDefects_EggDefectId",
                        column: x => x.EggDefectId,
                        principalTable: "EggDefects",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_Products_EggGrades_EggGradeId",
                        column: x => x.EggGradeId,
                        principalTable: "EggGrades",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_Products_EggProductionSystems_EggProductionSystemId",
                        column: x => x.EggProductionSystemId,
                        principalTable: "EggProductionSystems",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_Products_EggSizes_EggSizeId",
                        column: x => x.EggSizeId,
                        principalTable: "EggSizes",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_Products_PackagingMaterialTypes_PackagingMaterialTypeId",
                        column: x => x.PackagingMaterialTypeId,
                        principalTable: "PackagingMaterialTypes",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_Products_ProductTypes_ProductTypeId",
                        column: x => x.ProductTypeId,
                        principalTable: "ProductTypes",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_Products_StockTrackingTypes_StockTrackingTypeId",
                        column: x => x.StockTrackingTypeId,
                        principalTable: "StockTrackingTypes",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_Products_UOM_DefaultPurchaseUOMId",
                        column: x => x.DefaultPurchaseUOMId,
                        principalTable: "UOM",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_Products_UOM_DefaultSalesUOMId",
                        column: x => x.DefaultSalesUOMId,
                        principalTable: "UOM",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_Products_UOM_OperationalUOMId",
                        column: x => x.OperationalUOMId,
                        principalTable: "UOM",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_Products_UOM_UOMId",
                        column: x => x.UOMId,
                        principalTable: "UOM",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "Drivers",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    Code = table.Column<string>(type: "nvarchar(20)", maxLength: 20, nullable: false),
                    Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    EmployeeId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    VehicleId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Drivers", x => x.Id);
                    table.ForeignKey(
                        name: "FK_Drivers_Employees_EmployeeId",
                        column: x => x.EmployeeId,
                        principalTable: "Employees",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_Drivers_Vehicles_VehicleId",
                        column: x => x.VehicleId,
                        principalTable: "Vehicles",
                        principalColumn: "Id");
                });

            migrationBuilder.CreateTable(
                name: "BOMs",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    BaseQuantity = table.Column<int>(type: "int", nullable: false),
                    FreshEggQuantity = table.Column<int>(type: "int", nullable: false),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    ProductId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_BOMs", x => x.Id);
                    table.ForeignKey(
                        name: "FK_BOMs_Products_ProductId",
                        column: x => x.ProductId,
                        principalTable: "Products",
                        principalColumn: "Id");
                });

            migrationBuilder.CreateTable(
                name: "HandlingUnitProducts",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    HandlingUnitId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    ProductId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    Quantity = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: false),
                    UOMId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    UOMFactor = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: false),
                    BaseQuantity = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_HandlingUnitProducts", x => x.Id);
                    table.ForeignKey(
                        name: "FK_HandlingUnitProducts_HandlingUnits_HandlingUnitId",
                        column: x => x.HandlingUnitId,
                        principalTable: "HandlingUnits",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_HandlingUnitProducts_Products_ProductId",
                        column: x => x.ProductId,
                        principalTable: "Products",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_HandlingUnitProducts_UOM_UOMId",
                        column: x => x.UOMId,
                        principalTable: "UOM",
                        principalColumn: "Id");
                });

            migrationBuilder.CreateTable(
                name: "PackSpecMaterials",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    PackSpecLevelId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    PackSpecMaterialType = table.Column<string>(type: "nvarchar(max)", nullable: false, defaultValue: "Main"),
                    ProductId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    Quantity = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: false),
                    QuantityPerLayer = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: false),
                    UOMId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    SeparatorProductId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    SeparatorQuantityPerLayer = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: false),
                    SeparatorUOMId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_PackSpecMaterials", x => x.Id);
                    table.ForeignKey(
                        name: "FK_PackSpecMaterials_PackSpecLevels_PackSpecLevelId",
                        column: x => x.PackSpecLevelId,
                        principalTable: "PackSpecLevels",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_PackSpecMaterials_Products_ProductId",
                        column: x => x.ProductId,
                        principalTable: "Products",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_PackSpecMaterials_Products_SeparatorProductId",
                        column: x => x.SeparatorProductId,
                        principalTable: "Products",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_PackSpecMaterials_UOM_SeparatorUOMId",
                        column: x => x.SeparatorUOMId,
                        principalTable: "UOM",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_PackSpecMaterials_UOM_UOMId",
                        column: x => x.UOMId,
                        principalTable: "UOM",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "PackSpecProducts",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    PackSpecId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    ProductId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    Quantity = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: false),
                    TotalQuantity = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: false),
                    QuantityUOMId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    TotalQuantityUOMId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_PackSpecProducts", x => x.Id);
                    table.ForeignKey(
                        name: "FK_PackSpecProducts_PackSpecs_PackSpecId",
                        column: x => x.PackSpecId,
                        principalTable: "PackSpecs",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_PackSpecProducts_Products_ProductId",
                        column: x => x.ProductId,
                        principalTable: "Products",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_PackSpecProducts_UOM_QuantityUOMId",
                        column: x => x.QuantityUOMId,
                        principalTable: "UOM",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_PackSpecProducts_UOM_TotalQuantityUOMId",
                        column: x => x.TotalQuantityUOMId,
                        principalTable: "UOM",
                        principalColumn: "Id");
                });

            migrationBuilder.CreateTable(
                name: "ProductEggSizeMappings",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    ProductId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    EggSizeId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ProductEggSizeMappings", x => x.Id);
                    table.ForeignKey(
                        name: "FK_ProductEggSizeMappings_EggSizes_EggSizeId",
                        column: x => x.EggSizeId,
                        principalTable: "EggSizes",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_ProductEggSizeMappings_Products_ProductId",
                        column: x => x.ProductId,
                        principalTable: "Products",
                        principalColumn: "Id");
                });

            migrationBuilder.CreateTable(
                name: "ProductHandlingUnitTypeMapping",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    ProductId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    HandlingUnitTypeId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    Quantity = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: false),
                    UOMId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ProductHandlingUnitTypeMapping", x => x.Id);
                    table.ForeignKey(
                        name: "FK_ProductHandlingUnitTypeMapping_HandlingUnitTypes_HandlingUnitTypeId",
                        column: x => x.HandlingUnitTypeId,
                        principalTable: "HandlingUnitTypes",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_ProductHandlingUnitTypeMapping_Products_ProductId",
                        column: x => x.ProductId,
                        principalTable: "Products",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_ProductHandlingUnitTypeMapping_UOM_UOMId",
                        column: x => x.UOMId,
                        principalTable: "UOM",
                        principalColumn: "Id");
                });

            migrationBuilder.CreateTable(
                name: "ProductPackagings",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    ProductId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    UOMId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ProductPackagingTypeId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    Quantity = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: false),
                    Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    GTIN = table.Column<string>(type: "nvarchar(450)", nullable: false),
                    AltReference = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ProductPackagings", x => x.Id);
                    table.ForeignKey(
                        name: "FK_ProductPackagings_Products_ProductId",
                        column: x => x.ProductId,
                        principalTable: "Products",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_ProductPackagings_UOM_UOMId",
                        column: x => x.UOMId,
                        principalTable: "UOM",
                        principalColumn: "Id");
                });

            migrationBuilder.CreateTable(
                name: "ProductSuppliers",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    ProductId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    SupplierId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    SupplierReference = table.Column<string>(type: "nvarchar(450)", nullable: false),
                    GTIN = table.Column<string>(type: "nvarchar(450)", nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ProductSuppliers", x => x.Id);
                    table.ForeignKey(
                        name: "FK_ProductSuppliers_Products_ProductId",
                        column: x => x.ProductId,
                        principalTable: "Products",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_ProductSuppliers_Suppliers_SupplierId",
                        column: x => x.SupplierId,
                        principalTable: "Suppliers",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "ProductUoms",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    ProductId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    UOMId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    ToBaseFactor = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: false),
                    UseInCollection = table.Column<bool>(type: "bit", nullable: false),
                    UseInSales = table.Column<bool>(type: "bit", nullable: false),
                    UseInPurchase = table.Column<bool>(type: "bit", nullable: false),
                    AutoPack = table.Column<bool>(type: "bit", nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ProductUoms", x => x.Id);
                    table.ForeignKey(
                        name: "FK_ProductUoms_Products_ProductId",
                        column: x => x.ProductId,
                        principalTable: "Products",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_ProductUoms_UOM_UOMId",
                        column: x => x.UOMId,
                        principalTable: "UOM",
                        principalColumn: "Id");
                });

            migrationBuilder.CreateTable(
                name: "BOMLines",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    BOMId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    LineNumber = table.Column<int>(type: "int", nullable: false),
                    ProductId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    ProductQuantity = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: false),
                    UOMId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_BOMLines", x => x.Id);
                    table.ForeignKey(
                        name: "FK_BOMLines_BOMs_BOMId",
                        column: x => x.BOMId,
                        principalTable: "BOMs",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_BOMLines_Products_ProductId",
                        column: x => x.ProductId,
                        principalTable: "Products",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_BOMLines_UOM_UOMId",
                        column: x => x.UOMId,
                        principalTable: "UOM",
                        principalColumn: "Id");
                });

            migrationBuilder.CreateTable(
                name: "ProductPackagingLines",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    ProductPackagingId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    LineNumber = table.Column<int>(type: "int", nullable: false),
                    ProductId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    Quantity = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: false),
                    UOMId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ProductPackagingLines", x => x.Id);
                    table.ForeignKey(
                        name: "FK_ProductPackagingLines_ProductPackagings_ProductPackagingId",
                        column: x => x.ProductPackagingId,
                        principalTable: "ProductPackagings",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_ProductPackagingLines_Products_ProductId",
                        column: x => x.ProductId,
                        principalTable: "Products",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_ProductPackagingLines_UOM_UOMId",
                        column: x => x.UOMId,
                        principalTable: "UOM",
                        principalColumn: "Id");
                });

            migrationBuilder.CreateTable(
                name: "DocumentLineAllocations",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DocumentId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DocumentLineId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    ProductionBatchId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ProductId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    ProductPackagingId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UnitsPerPackage = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: false),
                    Quantity = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: false),
                    UOMId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    UOMName = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    UOMAbbreviation = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    MainUOMId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    MainUOMQuantity = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: false),
                    UOMToMainNumerator = table.Column<long>(type: "bigint", nullable: false),
                    UOMToMainDenominator = table.Column<long>(type: "bigint", nullable: false),
                    OriginLocationId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DestinationLocationId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    LotId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    OriginHandlingUnitId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DestinationHandlingUnitId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    OutputLotId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    EggSizeId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_DocumentLineAllocations", x => x.Id);
                    table.ForeignKey(
                        name: "FK_DocumentLineAllocations_EggSizes_EggSizeId",
                        column: x => x.EggSizeId,
                        principalTable: "EggSizes",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_DocumentLineAllocations_HandlingUnits_DestinationHandlingUnitId",
                        column: x => x.DestinationHandlingUnitId,
                        principalTable: "HandlingUnits",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_DocumentLineAllocations_HandlingUnits_OriginHandlingUnitId",
                        column: x => x.OriginHandlingUnitId,
                        principalTable: "HandlingUnits",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_DocumentLineAllocations_ProductPackagings_ProductPackagingId",
                        column: x => x.ProductPackagingId,
                        principalTable: "ProductPackagings",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_DocumentLineAllocations_Products_ProductId",
                        column: x => x.ProductId,
                        principalTable: "Products",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_DocumentLineAllocations_UOM_MainUOMId",
                        column: x => x.MainUOMId,
                        principalTable: "UOM",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_DocumentLineAllocations_UOM_UOMId",
                        column: x => x.UOMId,
                        principalTable: "UOM",
                        principalColumn: "Id");
                });

            migrationBuilder.CreateTable(
                name: "DocumentLines",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DocumentId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DocumentLineType = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    LineNumber = table.Column<int>(type: "int", nullable: false),
                    OriginDocumentId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    OriginDocumentLineNumber = table.Column<int>(type: "int", nullable: false),
                    OriginDocumentLineId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ProductId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    Description = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    ProductReference = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    OrderedQuantity = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: false),
                    Quantity = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: false),
                    UOMId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UOMName = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    UOMAbbreviation = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    MainUOMId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    MainUOMQuantity = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: false),
                    UOMToMainNumerator = table.Column<long>(type: "bigint", nullable: false),
                    UOMToMainDenominator = table.Column<long>(type: "bigint", nullable: false),
                    ProductPackagingId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    BOMId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    GTIN = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_DocumentLines", x => x.Id);
                    table.ForeignKey(
                        name: "FK_DocumentLines_BOMs_BOMId",
                        column: x => x.BOMId,
                        principalTable: "BOMs",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_DocumentLines_DocumentLines_OriginDocumentLineId",
                        column: x => x.OriginDocumentLineId,
                        principalTable: "DocumentLines",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_DocumentLines_ProductPackagings_ProductPackagingId",
                        column: x => x.ProductPackagingId,
                        principalTable: "ProductPackagings",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_DocumentLines_Products_ProductId",
                        column: x => x.ProductId,
                        principalTable: "Products",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_DocumentLines_UOM_MainUOMId",
                        column: x => x.MainUOMId,
                        principalTable: "UOM",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_DocumentLines_UOM_UOMId",
                        column: x => x.UOMId,
                        principalTable: "UOM",
                        principalColumn: "Id");
                });

            migrationBuilder.CreateTable(
                name: "DocumentProductionBatches",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DocumentId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    ProductionBatchId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    Quantity = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_DocumentProductionBatches", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "Documents",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DocumentTypeId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DocumentTypeCode = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    DocumentTypeDescription = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    CreatedByEmployeeId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedByEmployeeName = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    UpdatedByEmployeeId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByEmployeeName = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    SeriesId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    SeriesCode = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    Number = table.Column<int>(type: "int", nullable: false),
                    DocumentStatusId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    Barcode = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    Date = table.Column<DateTime>(type: "datetime2", nullable: false),
                    PlannedProductionDate = table.Column<DateTime>(type: "datetime2", nullable: true),
                    RelatedDocumentId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    OriginLocationId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    OriginLocationName = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    OriginLocationAddress = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    OriginLocationCity = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    OriginLocationPostalCode = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    OriginLocationCountryName = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    CustomerId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CustomerName = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    DeliveryCustomerAddressId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    SupplierId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    SupplierName = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    SupplierDocumentReference = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    CustomerDocumentReference = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    DestinationLocationId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DestinationLocationName = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    DestinationLocationAddress = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    DestinationLocationCity = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    DestinationLocationPostalCode = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    DestinationLocationCountryName = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    ProductId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    BOMId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ProductPackagingId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    EggGraderId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CarrierId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CarrierName = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    CarrierGln = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    LicensePlate = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    DriverId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DriverName = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    VehicleId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    VehicleModel = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    VehicleLicensePlate = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    ProductionBatchId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    LayDate = table.Column<DateTime>(type: "datetime2", nullable: true),
                    ProductionDate = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DispatchDate = table.Column<DateTime>(type: "datetime2", nullable: true),
                    EstimatedArrivalDate = table.Column<DateTime>(type: "datetime2", nullable: true),
                    ShipmentDate = table.Column<DateTime>(type: "datetime2", nullable: true),
                    PromisedDeliveryDate = table.Column<DateTime>(type: "datetime2", nullable: true),
                    ProductionLotId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    TotalQuantity = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: false),
                    QuantityPlanned = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: false),
                    QuantityProduced = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Documents", x => x.Id);
                    table.ForeignKey(
                        name: "FK_Documents_BOMs_BOMId",
                        column: x => x.BOMId,
                        principalTable: "BOMs",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_Documents_Carriers_CarrierId",
                        column: x => x.CarrierId,
                        principalTable: "Carriers",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_Documents_CustomerAddresses_DeliveryCustomerAddressId",
                        column: x => x.DeliveryCustomerAddressId,
                        principalTable: "CustomerAddresses",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_Documents_Customers_CustomerId",
                        column: x => x.CustomerId,
                        principalTable: "Customers",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_Documents_DocumentStatuses_DocumentStatusId",
                        column: x => x.DocumentStatusId,
                        principalTable: "DocumentStatuses",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_Documents_DocumentTypes_DocumentTypeId",
                        column: x => x.DocumentTypeId,
                        principalTable: "DocumentTypes",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_Documents_Documents_RelatedDocumentId",
                        column: x => x.RelatedDocumentId,
                        principalTable: "Documents",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_Documents_Drivers_DriverId",
                        column: x => x.DriverId,
                        principalTable: "Drivers",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_Documents_ProductPackagings_ProductPackagingId",
                        column: x => x.ProductPackagingId,
                        principalTable: "ProductPackagings",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_Documents_Products_ProductId",
                        column: x => x.ProductId,
                        principalTable: "Products",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_Documents_Series_SeriesId",
                        column: x => x.SeriesId,
                        principalTable: "Series",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_Documents_Suppliers_SupplierId",
                        column: x => x.SupplierId,
                        principalTable: "Suppliers",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_Documents_Vehicles_VehicleId",
                        column: x => x.VehicleId,
                        principalTable: "Vehicles",
                        principalColumn: "Id");
                });

            migrationBuilder.CreateTable(
                name: "DocumentStatusChanges",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DocumentId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    OldDocumentStatusId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    NewDocumentStatusId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    ChangedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    ChangedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_DocumentStatusChanges", x => x.Id);
                    table.ForeignKey(
                        name: "FK_DocumentStatusChanges_DocumentStatuses_NewDocumentStatusId",
                        column: x => x.NewDocumentStatusId,
                        principalTable: "DocumentStatuses",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_DocumentStatusChanges_DocumentStatuses_OldDocumentStatusId",
                        column: x => x.OldDocumentStatusId,
                        principalTable: "DocumentStatuses",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_DocumentStatusChanges_Documents_DocumentId",
                        column: x => x.DocumentId,
                        principalTable: "Documents",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "ProductionRunProductionOrders",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    ProductionRunId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ProductionOrderId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ProductionRunProductionOrders", x => x.Id);
                    table.ForeignKey(
                        name: "FK_ProductionRunProductionOrders_Documents_ProductionOrderId",
                        column: x => x.ProductionOrderId,
                        principalTable: "Documents",
                        principalColumn: "Id");
                });

            migrationBuilder.CreateTable(
                name: "EggGraderEquipmentConsumables",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    EggGraderEquipmentId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    ProductId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    RatePerThousandEggs = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: false),
                    UOMId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_EggGraderEquipmentConsumables", x => x.Id);
                    table.ForeignKey(
                        name: "FK_EggGraderEquipmentConsumables_Products_ProductId",
                        column: x => x.ProductId,
                        principalTable: "Products",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_EggGraderEquipmentConsumables_UOM_UOMId",
                        column: x => x.UOMId,
                        principalTable: "UOM",
                        principalColumn: "Id");
                });

            migrationBuilder.CreateTable(
                name: "EggGraderEquipments",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    EggGraderId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    EggGraderTrack = table.Column<int>(type: "int", nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_EggGraderEquipments", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "EggGraderLayingHouses",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    EggGraderId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    LocationId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    NumberOfBirds = table.Column<int>(type: "int", nullable: false),
                    LayingHouseName = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_EggGraderLayingHouses", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "EggGraderProductionSystemMappings",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    EggGraderId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    EggProductionSystemId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    EggGraderStringId = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_EggGraderProductionSystemMappings", x => x.Id);
                    table.ForeignKey(
                        name: "FK_EggGraderProductionSystemMappings_EggProductionSystems_EggProductionSystemId",
                        column: x => x.EggProductionSystemId,
                        principalTable: "EggProductionSystems",
                        principalColumn: "Id");
                });

            migrationBuilder.CreateTable(
                name: "EggGraderProductMappings",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    EggGraderId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    EggGraderProductId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    ProductId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_EggGraderProductMappings", x => x.Id);
                    table.ForeignKey(
                        name: "FK_EggGraderProductMappings_Products_ProductId",
                        column: x => x.ProductId,
                        principalTable: "Products",
                        principalColumn: "Id");
                });

            migrationBuilder.CreateTable(
                name: "EggGraderProducts",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    EggGraderId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    Code = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    Description = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_EggGraderProducts", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "EggGraders",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    Code = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    MachineNumber = table.Column<decimal>(type: "decimal(20,0)", nullable: false),
                    ImportPath = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    ExportPath = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    HasAccumulator = table.Column<bool>(type: "bit", nullable: false),
                    NumTracks = table.Column<int>(type: "int", nullable: false),
                    NumLanes = table.Column<int>(type: "int", nullable: false),
                    TrackGroupLaneMappingStr = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    EggGraderTypeId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    PackingCenterLocationId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_EggGraders", x => x.Id);
                    table.ForeignKey(
                        name: "FK_EggGraders_EggGraderType_EggGraderTypeId",
                        column: x => x.EggGraderTypeId,
                        principalTable: "EggGraderType",
                        principalColumn: "Id");
                });

            migrationBuilder.CreateTable(
                name: "Locations",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    Code = table.Column<string>(type: "nvarchar(450)", nullable: true),
                    ParentId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    TypeId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    CanReceiveEggs = table.Column<bool>(type: "bit", nullable: false),
                    CanStoreFinishedProducts = table.Column<bool>(type: "bit", nullable: false),
                    CanSupplyProductionComponents = table.Column<bool>(type: "bit", nullable: false),
                    EggProducerSiteId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    PackingCentreCode = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    Address = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    City = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    PostalCode = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    CountryId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    IsVirtual = table.Column<bool>(type: "bit", nullable: false),
                    Gln = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    EggGraderId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    EggGraderTrackNum = table.Column<int>(type: "int", nullable: true),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Locations", x => x.Id);
                    table.ForeignKey(
                        name: "FK_Locations_Countries_CountryId",
                        column: x => x.CountryId,
                        principalTable: "Countries",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_Locations_EggGraders_EggGraderId",
                        column: x => x.EggGraderId,
                        principalTable: "EggGraders",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_Locations_EggProducerSites_EggProducerSiteId",
                        column: x => x.EggProducerSiteId,
                        principalTable: "EggProducerSites",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_Locations_LocationTypes_TypeId",
                        column: x => x.TypeId,
                        principalTable: "LocationTypes",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_Locations_Locations_ParentId",
                        column: x => x.ParentId,
                        principalTable: "Locations",
                        principalColumn: "Id");
                });

            migrationBuilder.CreateTable(
                name: "PackagingMaterialAllocations",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DocumentId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    StockMovementType = table.Column<string>(type: "nvarchar(450)", nullable: false),
                    ProductId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    UnitsPerPackage = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: false),
                    Quantity = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: false),
                    UOMId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    UOMFactor = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: false),
                    BaseQuantity = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: false),
                    MainUOMId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    MainUOMQuantity = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: false),
                    UOMToMainFactor = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: false),
                    OriginLocationId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DestinationLocationId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_PackagingMaterialAllocations", x => x.Id);
                    table.ForeignKey(
                        name: "FK_PackagingMaterialAllocations_Documents_DocumentId",
                        column: x => x.DocumentId,
                        principalTable: "Documents",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_PackagingMaterialAllocations_Locations_DestinationLocationId",
                        column: x => x.DestinationLocationId,
                        principalTable: "Locations",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_PackagingMaterialAllocations_Locations_OriginLocationId",
                        column: x => x.OriginLocationId,
                        principalTable: "Locations",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_PackagingMaterialAllocations_Products_ProductId",
                        column: x => x.ProductId,
                        principalTable: "Products",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_PackagingMaterialAllocations_UOM_MainUOMId",
                        column: x => x.MainUOMId,
                        principalTable: "UOM",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_PackagingMaterialAllocations_UOM_UOMId",
                        column: x => x.UOMId,
                        principalTable: "UOM",
                        principalColumn: "Id");
                });

            migrationBuilder.CreateTable(
                name: "PackSpecWarehouses",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    PackSpecId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    LocationId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_PackSpecWarehouses", x => x.Id);
                    table.ForeignKey(
                        name: "FK_PackSpecWarehouses_Locations_LocationId",
                        column: x => x.LocationId,
                        principalTable: "Locations",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_PackSpecWarehouses_PackSpecs_PackSpecId",
                        column: x => x.PackSpecId,
                        principalTable: "PackSpecs",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "ProductionRuns",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    Date = table.Column<DateTime>(type: "datetime2", nullable: false),
                    StartDateTime = table.Column<DateTime>(type: "datetime2", nullable: false),
                    EndDateTime = table.Column<DateTime>(type: "datetime2", nullable: false),
                    EggGraderId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    PackingCenterLocationId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    OriginLocationId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DestinationLocationId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ProductionRunStatusId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ProductionRuns", x => x.Id);
                    table.ForeignKey(
                        name: "FK_ProductionRuns_EggGraders_EggGraderId",
                        column: x => x.EggGraderId,
                        principalTable: "EggGraders",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_ProductionRuns_Locations_DestinationLocationId",
                        column: x => x.DestinationLocationId,
                        principalTable: "Locations",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_ProductionRuns_Locations_OriginLocationId",
                        column: x => x.OriginLocationId,
                        principalTable: "Locations",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_ProductionRuns_Locations_PackingCenterLocationId",
                        column: x => x.PackingCenterLocationId,
                        principalTable: "Locations",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_ProductionRuns_ProductionRunStatuses_ProductionRunStatusId",
                        column: x => x.ProductionRunStatusId,
                        principalTable: "ProductionRunStatuses",
                        principalColumn: "Id");
                });

            migrationBuilder.CreateTable(
                name: "ProductLocationStockSettings",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    ProductId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    LocationId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    MinimumStock = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ProductLocationStockSettings", x => x.Id);
                    table.ForeignKey(
                        name: "FK_ProductLocationStockSettings_Locations_LocationId",
                        column: x => x.LocationId,
                        principalTable: "Locations",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_ProductLocationStockSettings_Products_ProductId",
                        column: x => x.ProductId,
                        principalTable: "Products",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "SequenceCounters",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    SequenceScopeTypeCode = table.Column<string>(type: "nvarchar(450)", nullable: false),
                    ProductionDate = table.Column<DateTime>(type: "datetime2", nullable: true),
                    PackingCenterLocationId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    SeriesId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DestinationLocationId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    Date = table.Column<DateTime>(type: "datetime2", nullable: true),
                    Gs1CompanyPrefix = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    ExtensionDigit = table.Column<int>(type: "int", nullable: true),
                    NextNumber = table.Column<long>(type: "bigint", nullable: false),
                    ConcurrencyVersion = table.Column<int>(type: "int", nullable: false),
                    ScopeKey = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    ScopeKeyHash = table.Column<byte[]>(type: "varbinary(900)", nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_SequenceCounters", x => x.Id);
                    table.ForeignKey(
                        name: "FK_SequenceCounters_Locations_DestinationLocationId",
                        column: x => x.DestinationLocationId,
                        principalTable: "Locations",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_SequenceCounters_Locations_PackingCenterLocationId",
                        column: x => x.PackingCenterLocationId,
                        principalTable: "Locations",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_SequenceCounters_Series_SeriesId",
                        column: x => x.SeriesId,
                        principalTable: "Series",
                        principalColumn: "Id");
                });

            migrationBuilder.CreateTable(
                name: "Terminals",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    Code = table.Column<string>(type: "nvarchar(4)", maxLength: 4, nullable: false),
                    DocumentPrinter = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    DocumentPrinterTerminalId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DocumentReport = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    DocumentNumCopies = table.Column<int>(type: "int", nullable: false),
                    PalletLabelPrinter = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    PalletLabelPrinterTerminalId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    PalletLabelReport = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    PalletLabelNumCopies = table.Column<int>(type: "int", nullable: false),
                    ExpPalletLabelPrinter = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    ExpPalletLabelPrinterTerminalId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ExpPalletLabelReport = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    ExpPalletLabelNumCopies = table.Column<int>(type: "int", nullable: false),
                    PackagingLabelPrinter = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    PackagingLabelPrinterTerminalId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    PackagingLabelReport = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    PackagingLabelNumCopies = table.Column<int>(type: "int", nullable: false),
                    TerminalTemplateId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    TerminalTypeId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    LocationId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    SeriesId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    EggGraderId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ComponentLocationId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    FinishedProductLocationId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    IsJalmeRelPackagingPrintActive = table.Column<bool>(type: "bit", nullable: false),
                    BatchConfirmationPolicy = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Terminals", x => x.Id);
                    table.ForeignKey(
                        name: "FK_Terminals_EggGraders_EggGraderId",
                        column: x => x.EggGraderId,
                        principalTable: "EggGraders",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_Terminals_Locations_ComponentLocationId",
                        column: x => x.ComponentLocationId,
                        principalTable: "Locations",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_Terminals_Locations_FinishedProductLocationId",
                        column: x => x.FinishedProductLocationId,
                        principalTable: "Locations",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_Terminals_Locations_LocationId",
                        column: x => x.LocationId,
                        principalTable: "Locations",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_Terminals_Series_SeriesId",
                        column: x => x.SeriesId,
                        principalTable: "Series",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_Terminals_TerminalTemplates_TerminalTemplateId",
                        column: x => x.TerminalTemplateId,
                        principalTable: "TerminalTemplates",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_Terminals_TerminalTypes_TerminalTypeId",
                        column: x => x.TerminalTypeId,
                        principalTable: "TerminalTypes",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_Terminals_Terminals_DocumentPrinterTerminalId",
                        column: x => x.DocumentPrinterTerminalId,
                        principalTable: "Terminals",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_Terminals_Terminals_ExpPalletLabelPrinterTerminalId",
                        column: x => x.ExpPalletLabelPrinterTerminalId,
                        principalTable: "Terminals",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_Terminals_Terminals_PackagingLabelPrinterTerminalId",
                        column: x => x.PackagingLabelPrinterTerminalId,
                        principalTable: "Terminals",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_Terminals_Terminals_PalletLabelPrinterTerminalId",
                        column: x => x.PalletLabelPrinterTerminalId,
                        principalTable: "Terminals",
                        principalColumn: "Id");
                });

            migrationBuilder.CreateTable(
                name: "ProductionBatches",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    SeriesId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ProductionRunId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    ProductionDate = table.Column<DateTime>(type: "datetime2", nullable: false),
                    LotSequenceNumber = table.Column<long>(type: "bigint", nullable: false),
                    BatchCode = table.Column<string>(type: "nvarchar(450)", nullable: false),
                    TradeLotCode = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    StartDateTime = table.Column<DateTime>(type: "datetime2", nullable: false),
                    EndDateTime = table.Column<DateTime>(type: "datetime2", nullable: true),
                    PackingCenterLocationId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    EggProductionSystemId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    EggProducerCode = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    LayDate = table.Column<DateTime>(type: "datetime2", nullable: true),
                    BestBeforeDate = table.Column<DateTime>(type: "datetime2", nullable: true),
                    FinishedGoodsConfirmed = table.Column<bool>(type: "bit", nullable: false),
                    ByproductsConfirmed = table.Column<bool>(type: "bit", nullable: false),
                    WasteConfirmed = table.Column<bool>(type: "bit", nullable: false),
                    IsAwaitingConfirmation = table.Column<bool>(type: "bit", nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ProductionBatches", x => x.Id);
                    table.ForeignKey(
                        name: "FK_ProductionBatches_EggProductionSystems_EggProductionSystemId",
                        column: x => x.EggProductionSystemId,
                        principalTable: "EggProductionSystems",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_ProductionBatches_Locations_PackingCenterLocationId",
                        column: x => x.PackingCenterLocationId,
                        principalTable: "Locations",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_ProductionBatches_ProductionRuns_ProductionRunId",
                        column: x => x.ProductionRunId,
                        principalTable: "ProductionRuns",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_ProductionBatches_Series_SeriesId",
                        column: x => x.SeriesId,
                        principalTable: "Series",
                        principalColumn: "Id");
                });

            migrationBuilder.CreateTable(
                name: "ProductionRunProducts",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    ProductionRunId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    MobaId = table.Column<int>(type: "int", nullable: false),
                    ProductionOrderDocumentId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    StartDate = table.Column<DateTime>(type: "datetime2", nullable: true),
                    ProductId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    BOMId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ProductPackagingId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    NextProductPackagingId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    PlannedQuantity = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: false),
                    ReportedQuantity = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: false),
                    Quantity = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: false),
                    BestBeforeDate = table.Column<DateTime>(type: "datetime2", nullable: true),
                    LanesStr = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    ZonesStr = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    ProductionStateId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ProductionRunProducts", x => x.Id);
                    table.ForeignKey(
                        name: "FK_ProductionRunProducts_BOMs_BOMId",
                        column: x => x.BOMId,
                        principalTable: "BOMs",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_ProductionRunProducts_Documents_ProductionOrderDocumentId",
                        column: x => x.ProductionOrderDocumentId,
                        principalTable: "Documents",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_ProductionRunProducts_ProductPackagings_NextProductPackagingId",
                        column: x => x.NextProductPackagingId,
                        principalTable: "ProductPackagings",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_ProductionRunProducts_ProductPackagings_ProductPackagingId",
                        column: x => x.ProductPackagingId,
                        principalTable: "ProductPackagings",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_ProductionRunProducts_ProductionRuns_ProductionRunId",
                        column: x => x.ProductionRunId,
                        principalTable: "ProductionRuns",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_ProductionRunProducts_ProductionStates_ProductionStateId",
                        column: x => x.ProductionStateId,
                        principalTable: "ProductionStates",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_ProductionRunProducts_Products_ProductId",
                        column: x => x.ProductId,
                        principalTable: "Products",
                        principalColumn: "Id");
                });

            migrationBuilder.CreateTable(
                name: "TerminalDocumentTemplateRules",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    TerminalId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DocumentTypeId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    PrinterTerminalId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    Report = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    Printer = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    NumCopies = table.Column<int>(type: "int", nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_TerminalDocumentTemplateRules", x => x.Id);
                    table.ForeignKey(
                        name: "FK_TerminalDocumentTemplateRules_DocumentTypes_DocumentTypeId",
                        column: x => x.DocumentTypeId,
                        principalTable: "DocumentTypes",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_TerminalDocumentTemplateRules_Terminals_PrinterTerminalId",
                        column: x => x.PrinterTerminalId,
                        principalTable: "Terminals",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_TerminalDocumentTemplateRules_Terminals_TerminalId",
                        column: x => x.TerminalId,
                        principalTable: "Terminals",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "TerminalPrinters",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    TerminalId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    Name = table.Column<string>(type: "nvarchar(450)", nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_TerminalPrinters", x => x.Id);
                    table.ForeignKey(
                        name: "FK_TerminalPrinters_Terminals_TerminalId",
                        column: x => x.TerminalId,
                        principalTable: "Terminals",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "TerminalQuickLocations",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    TerminalId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    LocationId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    SortOrder = table.Column<int>(type: "int", nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_TerminalQuickLocations", x => x.Id);
                    table.ForeignKey(
                        name: "FK_TerminalQuickLocations_Locations_LocationId",
                        column: x => x.LocationId,
                        principalTable: "Locations",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_TerminalQuickLocations_Terminals_TerminalId",
                        column: x => x.TerminalId,
                        principalTable: "Terminals",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "TerminalStates",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    TerminalId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    TerminalScreenId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    State = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_TerminalStates", x => x.Id);
                    table.ForeignKey(
                        name: "FK_TerminalStates_TerminalScreens_TerminalScreenId",
                        column: x => x.TerminalScreenId,
                        principalTable: "TerminalScreens",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_TerminalStates_Terminals_TerminalId",
                        column: x => x.TerminalId,
                        principalTable: "Terminals",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "Lots",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    Code = table.Column<string>(type: "nvarchar(450)", nullable: false),
                    LotTypeId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    SeriesId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    ParentId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ProductionBatchId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ProductId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    SupplierId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    EggProductionSystemId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    TradeLotId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    PackingCenterLocationId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    EggProducerCode = table.Column<string>(type: "nvarchar(450)", nullable: true),
                    LayDate = table.Column<DateTime>(type: "datetime2", nullable: true),
                    ProductionDate = table.Column<DateTime>(type: "datetime2", nullable: true),
                    BestBeforeDate = table.Column<DateTime>(type: "datetime2", nullable: true),
                    SupplierLotCode = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    SequenceNumber = table.Column<long>(type: "bigint", nullable: true),
                    EggProductionSystemRequirement = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    EggProducerCodeRequirement = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    LayDateRequirement = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    ProductionDateRequirement = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    BestBeforeDateRequirement = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Lots", x => x.Id);
                    table.ForeignKey(
                        name: "FK_Lots_EggProductionSystems_EggProductionSystemId",
                        column: x => x.EggProductionSystemId,
                        principalTable: "EggProductionSystems",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_Lots_Locations_PackingCenterLocationId",
                        column: x => x.PackingCenterLocationId,
                        principalTable: "Locations",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_Lots_LotTypes_LotTypeId",
                        column: x => x.LotTypeId,
                        principalTable: "LotTypes",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_Lots_ProductionBatches_ProductionBatchId",
                        column: x => x.ProductionBatchId,
                        principalTable: "ProductionBatches",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_Lots_Products_ProductId",
                        column: x => x.ProductId,
                        principalTable: "Products",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_Lots_Series_SeriesId",
                        column: x => x.SeriesId,
                        principalTable: "Series",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_Lots_Suppliers_SupplierId",
                        column: x => x.SupplierId,
                        principalTable: "Suppliers",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_Lots_TradeLots_TradeLotId",
                        column: x => x.TradeLotId,
                        principalTable: "TradeLots",
                        principalColumn: "Id");
                });

            migrationBuilder.CreateTable(
                name: "ProductionRunProductBatches",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    ProductionRunProductId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    ProductionBatchId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    Quantity = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: false),
                    ReportedQuantity = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ProductionRunProductBatches", x => x.Id);
                    table.ForeignKey(
                        name: "FK_ProductionRunProductBatches_ProductionBatches_ProductionBatchId",
                        column: x => x.ProductionBatchId,
                        principalTable: "ProductionBatches",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_ProductionRunProductBatches_ProductionRunProducts_ProductionRunProductId",
                        column: x => x.ProductionRunProductId,
                        principalTable: "ProductionRunProducts",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "ProductionRunSupplies",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    ProductionRunId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    MobaId = table.Column<int>(type: "int", nullable: false),
                    LayDate = table.Column<DateTime>(type: "datetime2", nullable: true),
                    InfeedTypeCode = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    EggProductionSystemId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    PavillionId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    SupplierId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    LotId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    IsNext = table.Column<bool>(type: "bit", nullable: false),
                    SortOrder = table.Column<int>(type: "int", nullable: false),
                    EggProducerSiteId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    EggProducerCode = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    Quantity = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: false),
                    TracksStr = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    ProductionRunSupplyStatusId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    EggProducerTypeCode = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ProductionRunSupplies", x => x.Id);
                    table.ForeignKey(
                        name: "FK_ProductionRunSupplies_EggProducerSites_EggProducerSiteId",
                        column: x => x.EggProducerSiteId,
                        principalTable: "EggProducerSites",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_ProductionRunSupplies_EggProductionSystems_EggProductionSystemId",
                        column: x => x.EggProductionSystemId,
                        principalTable: "EggProductionSystems",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_ProductionRunSupplies_Locations_PavillionId",
                        column: x => x.PavillionId,
                        principalTable: "Locations",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_ProductionRunSupplies_Lots_LotId",
                        column: x => x.LotId,
                        principalTable: "Lots",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_ProductionRunSupplies_ProductionRunSupplyStatuses_ProductionRunSupplyStatusId",
                        column: x => x.ProductionRunSupplyStatusId,
                        principalTable: "ProductionRunSupplyStatuses",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_ProductionRunSupplies_ProductionRuns_ProductionRunId",
                        column: x => x.ProductionRunId,
                        principalTable: "ProductionRuns",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_ProductionRunSupplies_Suppliers_SupplierId",
                        column: x => x.SupplierId,
                        principalTable: "Suppliers",
                        principalColumn: "Id");
                });

            migrationBuilder.CreateTable(
                name: "ProductionRunBoxes",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    ProductionRunProductBatchId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    Gtin = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    BoxCode = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    LabeledAt = table.Column<DateTime>(type: "datetime2", nullable: true),
                    ConfirmedAt = table.Column<DateTime>(type: "datetime2", nullable: true),
                    IsManual = table.Column<bool>(type: "bit", nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ProductionRunBoxes", x => x.Id);
                    table.ForeignKey(
                        name: "FK_ProductionRunBoxes_ProductionRunProductBatches_ProductionRunProductBatchId",
                        column: x => x.ProductionRunProductBatchId,
                        principalTable: "ProductionRunProductBatches",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "ProductionRunSupplyBatches",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    ProductionRunSupplyId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    ProductionBatchId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    IsConfirmed = table.Column<bool>(type: "bit", nullable: false),
                    DirtyQuantity = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: false),
                    CrackedQuantity = table.Column<decimal>(type: "NUMERIC(18,6)", precision: 18, scale: 6, nullable: false),
                    CreatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedByUserId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ProductionRunSupplyBatches", x => x.Id);
                    table.ForeignKey(
                        name: "FK_ProductionRunSupplyBatches_ProductionRunSupplies_ProductionRunSupplyId",
                        column: x => x.ProductionRunSupplyId,
                        principalTable: "ProductionRunSupplies",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateIndex(
                name: "IX_Addresses_Active_CreatedAt",
                table: "Addresses",
                column: "CreatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_Addresses_Active_UpdatedAt",
                table: "Addresses",
                column: "UpdatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_Addresses_CountryId",
                table: "Addresses",
                column: "CountryId");

            migrationBuilder.CreateIndex(
                name: "IX_Addresses_CreatedAt",
                table: "Addresses",
                column: "CreatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_Addresses_IsDeleted",
                table: "Addresses",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_Addresses_UpdatedAt",
                table: "Addresses",
                column: "UpdatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_BackofficeWorkstations_Active_CreatedAt",
                table: "BackofficeWorkstations",
                column: "CreatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_BackofficeWorkstations_Active_UpdatedAt",
                table: "BackofficeWorkstations",
                column: "UpdatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_BackofficeWorkstations_CreatedAt",
                table: "BackofficeWorkstations",
                column: "CreatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_BackofficeWorkstations_IsDeleted",
                table: "BackofficeWorkstations",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_BackofficeWorkstations_MachineId",
                table: "BackofficeWorkstations",
                column: "MachineId");

            migrationBuilder.CreateIndex(
                name: "IX_BackofficeWorkstations_UpdatedAt",
                table: "BackofficeWorkstations",
                column: "UpdatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_BOMLines_Active_BOM_LineNumber",
                table: "BOMLines",
                columns: new[] { "BOMId", "LineNumber" },
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_BOMLines_Active_CreatedAt",
                table: "BOMLines",
                column: "CreatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_BOMLines_Active_Product_BOM",
                table: "BOMLines",
                columns: new[] { "ProductId", "BOMId" },
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_BOMLines_Active_UpdatedAt",
                table: "BOMLines",
                column: "UpdatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_BOMLines_CreatedAt",
                table: "BOMLines",
                column: "CreatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_BOMLines_IsDeleted",
                table: "BOMLines",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_BOMLines_UOMId",
                table: "BOMLines",
                column: "UOMId");

            migrationBuilder.CreateIndex(
                name: "IX_BOMLines_UpdatedAt",
                table: "BOMLines",
                column: "UpdatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_BOMs_Active_CreatedAt",
                table: "BOMs",
                column: "CreatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_BOMs_Active_Product_IsActive",
                table: "BOMs",
                columns: new[] { "ProductId", "IsActive" },
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_BOMs_Active_UpdatedAt",
                table: "BOMs",
                column: "UpdatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_BOMs_CreatedAt",
                table: "BOMs",
                column: "CreatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_BOMs_IsDeleted",
                table: "BOMs",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_BOMs_UpdatedAt",
                table: "BOMs",
                column: "UpdatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_Carriers_Active_CreatedAt",
                table: "Carriers",
                column: "CreatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_Carriers_Active_Gln",
                table: "Carriers",
                column: "Gln",
                filter: "IsDeleted = 0 AND Gln IS NOT NULL");

            migrationBuilder.CreateIndex(
                name: "IX_Carriers_Active_Type_Code",
                table: "Carriers",
                columns: new[] { "CarrierTypeCode", "Code" },
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_Carriers_Active_UpdatedAt",
                table: "Carriers",
                column: "UpdatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_Carriers_Active_VatNumber",
                table: "Carriers",
                column: "VatNumber",
                filter: "IsDeleted = 0 AND VatNumber IS NOT NULL");

            migrationBuilder.CreateIndex(
                name: "IX_Carriers_AddressCountryId",
                table: "Carriers",
                column: "AddressCountryId");

            migrationBuilder.CreateIndex(
                name: "IX_Carriers_Code",
                table: "Carriers",
                column: "Code",
                unique: true,
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_Carriers_CountryId",
                table: "Carriers",
                column: "CountryId");

            migrationBuilder.CreateIndex(
                name: "IX_Carriers_CreatedAt",
                table: "Carriers",
                column: "CreatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_Carriers_IsDeleted",
                table: "Carriers",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_Carriers_UpdatedAt",
                table: "Carriers",
                column: "UpdatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_Companies_Active_CreatedAt",
                table: "Company",
                column: "CreatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_Companies_Active_UpdatedAt",
                table: "Company",
                column: "UpdatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_Company_Active_Gln",
                table: "Company",
                column: "Gln",
                filter: "IsDeleted = 0 AND Gln IS NOT NULL");

            migrationBuilder.CreateIndex(
                name: "IX_Company_CreatedAt",
                table: "Company",
                column: "CreatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_Company_IsDeleted",
                table: "Company",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_Company_UpdatedAt",
                table: "Company",
                column: "UpdatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_Countries_Active_CreatedAt",
                table: "Countries",
                column: "CreatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_Countries_Active_UpdatedAt",
                table: "Countries",
                column: "UpdatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_Countries_CreatedAt",
                table: "Countries",
                column: "CreatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_Countries_IsDeleted",
                table: "Countries",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_Countries_UpdatedAt",
                table: "Countries",
                column: "UpdatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_CustomerAddresses_Active_CreatedAt",
                table: "CustomerAddresses",
                column: "CreatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_CustomerAddresses_Active_Customer_Type",
                table: "CustomerAddresses",
                columns: new[] { "CustomerId", "CustomerAddressTypeCode" },
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_CustomerAddresses_Active_UpdatedAt",
                table: "CustomerAddresses",
                column: "UpdatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_CustomerAddresses_CountryId",
                table: "CustomerAddresses",
                column: "CountryId");

            migrationBuilder.CreateIndex(
                name: "IX_CustomerAddresses_CreatedAt",
                table: "CustomerAddresses",
                column: "CreatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_CustomerAddresses_IsDeleted",
                table: "CustomerAddresses",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_CustomerAddresses_UpdatedAt",
                table: "CustomerAddresses",
                column: "UpdatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_Customers_Active_CreatedAt",
                table: "Customers",
                column: "CreatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_Customers_Active_Name",
                table: "Customers",
                column: "Name",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_Customers_Active_UpdatedAt",
                table: "Customers",
                column: "UpdatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_Customers_Active_VatNumber",
                table: "Customers",
                column: "VatNumber",
                filter: "IsDeleted = 0 AND VatNumber IS NOT NULL");

            migrationBuilder.CreateIndex(
                name: "IX_Customers_CountryId",
                table: "Customers",
                column: "CountryId");

            migrationBuilder.CreateIndex(
                name: "IX_Customers_CreatedAt",
                table: "Customers",
                column: "CreatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_Customers_IsDeleted",
                table: "Customers",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_Customers_UpdatedAt",
                table: "Customers",
                column: "UpdatedAt");

            migrationBuilder.CreateIndex(
                name: "UX_Customers_Active_Code",
                table: "Customers",
                column: "Code",
                unique: true,
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_DLA_Active_DestinationHU_Product_Document",
                table: "DocumentLineAllocations",
                columns: new[] { "DestinationHandlingUnitId", "ProductId", "DocumentId" },
                filter: "IsDeleted = 0 AND DestinationHandlingUnitId IS NOT NULL")
                .Annotation("SqlServer:Include", new[] { "OriginLocationId", "DestinationLocationId", "ProductPackagingId", "LotId", "Quantity", "MainUOMQuantity", "MainUOMId", "UOMId" });

            migrationBuilder.CreateIndex(
                name: "IX_DLA_Active_DocumentLine_Document",
                table: "DocumentLineAllocations",
                columns: new[] { "DocumentLineId", "DocumentId" },
                filter: "IsDeleted = 0")
                .Annotation("SqlServer:Include", new[] { "ProductId", "ProductPackagingId", "LotId", "Quantity", "MainUOMQuantity", "UOMId" });

            migrationBuilder.CreateIndex(
                name: "IX_DLA_Active_EggSize_Product_Document",
                table: "DocumentLineAllocations",
                columns: new[] { "EggSizeId", "ProductId", "DocumentId" },
                filter: "IsDeleted = 0 AND EggSizeId IS NOT NULL");

            migrationBuilder.CreateIndex(
                name: "IX_DLA_Active_Inventory_ByDocument_Destination",
                table: "DocumentLineAllocations",
                columns: new[] { "DocumentId", "DestinationLocationId", "ProductId", "ProductPackagingId", "DestinationHandlingUnitId", "LotId" },
                filter: "IsDeleted = 0")
                .Annotation("SqlServer:Include", new[] { "Id", "OriginLocationId", "OriginHandlingUnitId", "Quantity", "MainUOMQuantity", "MainUOMId", "UOMId", "UnitsPerPackage", "OutputLotId", "ProductionBatchId", "DocumentLineId" });

            migrationBuilder.CreateIndex(
                name: "IX_DLA_Active_Inventory_ByDocument_Origin",
                table: "DocumentLineAllocations",
                columns: new[] { "DocumentId", "OriginLocationId", "ProductId", "ProductPackagingId", "OriginHandlingUnitId", "LotId" },
                filter: "IsDeleted = 0")
                .Annotation("SqlServer:Include", new[] { "Id", "DestinationLocationId", "DestinationHandlingUnitId", "Quantity", "MainUOMQuantity", "MainUOMId", "UOMId", "UnitsPerPackage", "OutputLotId", "ProductionBatchId", "DocumentLineId" });

            migrationBuilder.CreateIndex(
                name: "IX_DLA_Active_Inventory_DestinationDims",
                table: "DocumentLineAllocations",
                columns: new[] { "DestinationLocationId", "ProductId", "ProductPackagingId", "DestinationHandlingUnitId", "LotId", "DocumentId" },
                filter: "IsDeleted = 0")
                .Annotation("SqlServer:Include", new[] { "Id", "OriginLocationId", "OriginHandlingUnitId", "Quantity", "MainUOMQuantity", "MainUOMId", "UOMId", "UnitsPerPackage", "OutputLotId", "ProductionBatchId", "DocumentLineId" });

            migrationBuilder.CreateIndex(
                name: "IX_DLA_Active_Inventory_OriginDims",
                table: "DocumentLineAllocations",
                columns: new[] { "OriginLocationId", "ProductId", "ProductPackagingId", "OriginHandlingUnitId", "LotId", "DocumentId" },
                filter: "IsDeleted = 0")
                .Annotation("SqlServer:Include", new[] { "Id", "DestinationLocationId", "DestinationHandlingUnitId", "Quantity", "MainUOMQuantity", "MainUOMId", "UOMId", "UnitsPerPackage", "OutputLotId", "ProductionBatchId", "DocumentLineId" });

            migrationBuilder.CreateIndex(
                name: "IX_DLA_Active_Inventory_OutputLot",
                table: "DocumentLineAllocations",
                columns: new[] { "OutputLotId", "DocumentId", "ProductId" },
                filter: "IsDeleted = 0")
                .Annotation("SqlServer:Include", new[] { "Id", "OriginLocationId", "DestinationLocationId", "OriginHandlingUnitId", "DestinationHandlingUnitId", "ProductPackagingId", "LotId", "Quantity", "MainUOMQuantity", "MainUOMId", "UOMId", "UnitsPerPackage", "ProductionBatchId", "DocumentLineId" });

            migrationBuilder.CreateIndex(
                name: "IX_DLA_Active_Inventory_Product_DestinationDims",
                table: "DocumentLineAllocations",
                columns: new[] { "ProductId", "DestinationLocationId", "ProductPackagingId", "LotId", "DestinationHandlingUnitId", "DocumentId" },
                filter: "IsDeleted = 0 AND ProductId IS NOT NULL AND DestinationLocationId IS NOT NULL")
                .Annotation("SqlServer:Include", new[] { "OriginLocationId", "OriginHandlingUnitId", "Quantity", "MainUOMQuantity", "MainUOMId", "UOMId", "UnitsPerPackage", "OutputLotId", "ProductionBatchId", "DocumentLineId" });

            migrationBuilder.CreateIndex(
                name: "IX_DLA_Active_Inventory_Product_OriginDims",
                table: "DocumentLineAllocations",
                columns: new[] { "ProductId", "OriginLocationId", "ProductPackagingId", "LotId", "OriginHandlingUnitId", "DocumentId" },
                filter: "IsDeleted = 0 AND ProductId IS NOT NULL AND OriginLocationId IS NOT NULL")
                .Annotation("SqlServer:Include", new[] { "DestinationLocationId", "DestinationHandlingUnitId", "Quantity", "MainUOMQuantity", "MainUOMId", "UOMId", "UnitsPerPackage", "OutputLotId", "ProductionBatchId", "DocumentLineId" });

            migrationBuilder.CreateIndex(
                name: "IX_DLA_Active_Inventory_ProductDims",
                table: "DocumentLineAllocations",
                columns: new[] { "ProductId", "ProductPackagingId", "LotId", "ProductionBatchId", "DocumentId" },
                filter: "IsDeleted = 0 AND ProductId IS NOT NULL")
                .Annotation("SqlServer:Include", new[] { "OriginLocationId", "DestinationLocationId", "OriginHandlingUnitId", "DestinationHandlingUnitId", "Quantity", "MainUOMQuantity", "MainUOMId", "UOMId", "UnitsPerPackage", "OutputLotId", "DocumentLineId" });

            migrationBuilder.CreateIndex(
                name: "IX_DLA_Active_Inventory_ProductionBatch",
                table: "DocumentLineAllocations",
                columns: new[] { "ProductionBatchId", "DocumentId", "ProductId", "LotId" },
                filter: "IsDeleted = 0")
                .Annotation("SqlServer:Include", new[] { "Id", "OriginLocationId", "DestinationLocationId", "OriginHandlingUnitId", "DestinationHandlingUnitId", "ProductPackagingId", "Quantity", "MainUOMQuantity", "MainUOMId", "UOMId", "UnitsPerPackage", "OutputLotId", "DocumentLineId" });

            migrationBuilder.CreateIndex(
                name: "IX_DLA_Active_Lot_Product_Document",
                table: "DocumentLineAllocations",
                columns: new[] { "LotId", "ProductId", "DocumentId" },
                filter: "IsDeleted = 0 AND LotId IS NOT NULL")
                .Annotation("SqlServer:Include", new[] { "OriginLocationId", "DestinationLocationId", "OriginHandlingUnitId", "DestinationHandlingUnitId", "ProductPackagingId", "Quantity", "MainUOMQuantity", "MainUOMId", "UOMId" });

            migrationBuilder.CreateIndex(
                name: "IX_DLA_Active_OriginHU_Product_Document",
                table: "DocumentLineAllocations",
                columns: new[] { "OriginHandlingUnitId", "ProductId", "DocumentId" },
                filter: "IsDeleted = 0 AND OriginHandlingUnitId IS NOT NULL")
                .Annotation("SqlServer:Include", new[] { "OriginLocationId", "DestinationLocationId", "ProductPackagingId", "LotId", "Quantity", "MainUOMQuantity", "MainUOMId", "UOMId" });

            migrationBuilder.CreateIndex(
                name: "IX_DLA_Active_Product_Document",
                table: "DocumentLineAllocations",
                columns: new[] { "ProductId", "DocumentId" },
                filter: "IsDeleted = 0 AND ProductId IS NOT NULL")
                .Annotation("SqlServer:Include", new[] { "OriginLocationId", "DestinationLocationId", "OriginHandlingUnitId", "DestinationHandlingUnitId", "ProductPackagingId", "LotId", "Quantity", "MainUOMQuantity", "MainUOMId", "UOMId", "UnitsPerPackage" });

            migrationBuilder.CreateIndex(
                name: "IX_DocumentLineAllocations_Active_CreatedAt",
                table: "DocumentLineAllocations",
                column: "CreatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_DocumentLineAllocations_Active_UpdatedAt",
                table: "DocumentLineAllocations",
                column: "UpdatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_DocumentLineAllocations_CreatedAt",
                table: "DocumentLineAllocations",
                column: "CreatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_DocumentLineAllocations_DestinationHandlingUnitId",
                table: "DocumentLineAllocations",
                column: "DestinationHandlingUnitId");

            migrationBuilder.CreateIndex(
                name: "IX_DocumentLineAllocations_IsDeleted",
                table: "DocumentLineAllocations",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_DocumentLineAllocations_MainUOMId",
                table: "DocumentLineAllocations",
                column: "MainUOMId");

            migrationBuilder.CreateIndex(
                name: "IX_DocumentLineAllocations_ProductPackagingId",
                table: "DocumentLineAllocations",
                column: "ProductPackagingId");

            migrationBuilder.CreateIndex(
                name: "IX_DocumentLineAllocations_UOMId",
                table: "DocumentLineAllocations",
                column: "UOMId");

            migrationBuilder.CreateIndex(
                name: "IX_DocumentLineAllocations_UpdatedAt",
                table: "DocumentLineAllocations",
                column: "UpdatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_DocumentLines_Active_BOM_Document",
                table: "DocumentLines",
                columns: new[] { "BOMId", "DocumentId" },
                filter: "IsDeleted = 0 AND BOMId IS NOT NULL");

            migrationBuilder.CreateIndex(
                name: "IX_DocumentLines_Active_CreatedAt",
                table: "DocumentLines",
                column: "CreatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_DocumentLines_Active_Document_Product",
                table: "DocumentLines",
                columns: new[] { "DocumentId", "ProductId" },
                filter: "IsDeleted = 0")
                .Annotation("SqlServer:Include", new[] { "MainUOMQuantity", "MainUOMId", "UOMId", "Quantity" });

            migrationBuilder.CreateIndex(
                name: "IX_DocumentLines_Active_OriginDocument_Document",
                table: "DocumentLines",
                columns: new[] { "OriginDocumentId", "DocumentId" },
                filter: "IsDeleted = 0 AND OriginDocumentId IS NOT NULL");

            migrationBuilder.CreateIndex(
                name: "IX_DocumentLines_Active_OriginDocumentLine_Document",
                table: "DocumentLines",
                columns: new[] { "OriginDocumentLineId", "DocumentId" },
                filter: "IsDeleted = 0 AND OriginDocumentLineId IS NOT NULL");

            migrationBuilder.CreateIndex(
                name: "IX_DocumentLines_Active_Product_Document",
                table: "DocumentLines",
                columns: new[] { "ProductId", "DocumentId" },
                filter: "IsDeleted = 0 AND ProductId IS NOT NULL")
                .Annotation("SqlServer:Include", new[] { "MainUOMQuantity", "MainUOMId", "UOMId", "Quantity" });

            migrationBuilder.CreateIndex(
                name: "IX_DocumentLines_Active_ProductPackaging_Document",
                table: "DocumentLines",
                columns: new[] { "ProductPackagingId", "DocumentId" },
                filter: "IsDeleted = 0 AND ProductPackagingId IS NOT NULL");

            migrationBuilder.CreateIndex(
                name: "IX_DocumentLines_Active_UpdatedAt",
                table: "DocumentLines",
                column: "UpdatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_DocumentLines_CreatedAt",
                table: "DocumentLines",
                column: "CreatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_DocumentLines_IsDeleted",
                table: "DocumentLines",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_DocumentLines_MainUOMId",
                table: "DocumentLines",
                column: "MainUOMId");

            migrationBuilder.CreateIndex(
                name: "IX_DocumentLines_UOMId",
                table: "DocumentLines",
                column: "UOMId");

            migrationBuilder.CreateIndex(
                name: "IX_DocumentLines_UpdatedAt",
                table: "DocumentLines",
                column: "UpdatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_DocumentProductionBatches_Active_CreatedAt",
                table: "DocumentProductionBatches",
                column: "CreatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_DocumentProductionBatches_Active_Document_ProductionBatch",
                table: "DocumentProductionBatches",
                columns: new[] { "DocumentId", "ProductionBatchId" },
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_DocumentProductionBatches_Active_ProductionBatch_Document",
                table: "DocumentProductionBatches",
                columns: new[] { "ProductionBatchId", "DocumentId" },
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_DocumentProductionBatches_Active_UpdatedAt",
                table: "DocumentProductionBatches",
                column: "UpdatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_DocumentProductionBatches_CreatedAt",
                table: "DocumentProductionBatches",
                column: "CreatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_DocumentProductionBatches_IsDeleted",
                table: "DocumentProductionBatches",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_DocumentProductionBatches_UpdatedAt",
                table: "DocumentProductionBatches",
                column: "UpdatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_Documents_Active_CreatedAt",
                table: "Documents",
                column: "CreatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_Documents_Active_Customer_Date",
                table: "Documents",
                columns: new[] { "CustomerId", "Date", "Id" },
                filter: "IsDeleted = 0 AND CustomerId IS NOT NULL")
                .Annotation("SqlServer:Include", new[] { "DocumentTypeId", "DocumentStatusId", "SeriesId", "Number" });

            migrationBuilder.CreateIndex(
                name: "IX_Documents_Active_Date_Type_Series_Number",
                table: "Documents",
                columns: new[] { "Date", "DocumentTypeId", "SeriesId", "Number" },
                filter: "IsDeleted = 0")
                .Annotation("SqlServer:Include", new[] { "DocumentStatusId", "CreatedAt", "UpdatedAt" });

            migrationBuilder.CreateIndex(
                name: "IX_Documents_Active_Destination_UpdatedAt",
                table: "Documents",
                columns: new[] { "DestinationLocationId", "UpdatedAt" },
                filter: "IsDeleted = 0 AND DestinationLocationId IS NOT NULL")
                .Annotation("SqlServer:Include", new[] { "DocumentTypeId", "DocumentStatusId", "SeriesId", "Date", "Number" });

            migrationBuilder.CreateIndex(
                name: "IX_Documents_Active_DestinationLocation_Date",
                table: "Documents",
                columns: new[] { "DestinationLocationId", "Date", "Id" },
                filter: "IsDeleted = 0 AND DestinationLocationId IS NOT NULL")
                .Annotation("SqlServer:Include", new[] { "DocumentTypeId", "DocumentStatusId", "SeriesId", "Number" });

            migrationBuilder.CreateIndex(
                name: "IX_Documents_Active_Inventory_Date",
                table: "Documents",
                columns: new[] { "Date", "Id" },
                filter: "IsDeleted = 0")
                .Annotation("SqlServer:Include", new[] { "DocumentTypeId", "DocumentStatusId", "CreatedAt" });

            migrationBuilder.CreateIndex(
                name: "IX_Documents_Active_OriginLocation_Date",
                table: "Documents",
                columns: new[] { "OriginLocationId", "Date", "Id" },
                filter: "IsDeleted = 0 AND OriginLocationId IS NOT NULL")
                .Annotation("SqlServer:Include", new[] { "DocumentTypeId", "DocumentStatusId", "SeriesId", "Number" });

            migrationBuilder.CreateIndex(
                name: "IX_Documents_Active_RelatedDocument",
                table: "Documents",
                columns: new[] { "RelatedDocumentId", "Id" },
                filter: "IsDeleted = 0 AND RelatedDocumentId IS NOT NULL");

            migrationBuilder.CreateIndex(
                name: "IX_Documents_Active_Series_Destination_UpdatedAt",
                table: "Documents",
                columns: new[] { "SeriesId", "DestinationLocationId", "UpdatedAt" },
                filter: "IsDeleted = 0")
                .Annotation("SqlServer:Include", new[] { "DocumentTypeId", "DocumentStatusId", "Date", "Number" });

            migrationBuilder.CreateIndex(
                name: "IX_Documents_Active_Supplier_Date",
                table: "Documents",
                columns: new[] { "SupplierId", "Date", "Id" },
                filter: "IsDeleted = 0 AND SupplierId IS NOT NULL")
                .Annotation("SqlServer:Include", new[] { "DocumentTypeId", "DocumentStatusId", "SeriesId", "Number" });

            migrationBuilder.CreateIndex(
                name: "IX_Documents_Active_Type_Series_Date_Number",
                table: "Documents",
                columns: new[] { "DocumentTypeId", "SeriesId", "Date", "Number" },
                filter: "IsDeleted = 0")
                .Annotation("SqlServer:Include", new[] { "DocumentStatusId", "CreatedAt", "UpdatedAt" });

            migrationBuilder.CreateIndex(
                name: "IX_Documents_Active_Type_Series_UpdatedAt",
                table: "Documents",
                columns: new[] { "DocumentTypeId", "SeriesId", "UpdatedAt" },
                filter: "IsDeleted = 0")
                .Annotation("SqlServer:Include", new[] { "Date", "Number", "DocumentStatusId" });

            migrationBuilder.CreateIndex(
                name: "IX_Documents_Active_Type_Status",
                table: "Documents",
                columns: new[] { "DocumentTypeId", "DocumentStatusId", "Id" },
                filter: "IsDeleted = 0")
                .Annotation("SqlServer:Include", new[] { "Date", "CreatedAt" });

            migrationBuilder.CreateIndex(
                name: "IX_Documents_Active_Type_Status_Date",
                table: "Documents",
                columns: new[] { "DocumentTypeId", "DocumentStatusId", "Date", "Id" },
                filter: "IsDeleted = 0")
                .Annotation("SqlServer:Include", new[] { "SeriesId", "Number", "CreatedAt" });

            migrationBuilder.CreateIndex(
                name: "IX_Documents_Active_UpdatedAt",
                table: "Documents",
                column: "UpdatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_Documents_BOMId",
                table: "Documents",
                column: "BOMId");

            migrationBuilder.CreateIndex(
                name: "IX_Documents_CarrierId",
                table: "Documents",
                column: "CarrierId");

            migrationBuilder.CreateIndex(
                name: "IX_Documents_CreatedAt",
                table: "Documents",
                column: "CreatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_Documents_Date",
                table: "Documents",
                column: "Date");

            migrationBuilder.CreateIndex(
                name: "IX_Documents_DeliveryCustomerAddressId",
                table: "Documents",
                column: "DeliveryCustomerAddressId");

            migrationBuilder.CreateIndex(
                name: "IX_Documents_DocumentStatusId",
                table: "Documents",
                column: "DocumentStatusId");

            migrationBuilder.CreateIndex(
                name: "IX_Documents_DriverId",
                table: "Documents",
                column: "DriverId");

            migrationBuilder.CreateIndex(
                name: "IX_Documents_EggGraderId",
                table: "Documents",
                column: "EggGraderId");

            migrationBuilder.CreateIndex(
                name: "IX_Documents_IsDeleted",
                table: "Documents",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_Documents_Number",
                table: "Documents",
                column: "Number");

            migrationBuilder.CreateIndex(
                name: "IX_Documents_ProductId",
                table: "Documents",
                column: "ProductId");

            migrationBuilder.CreateIndex(
                name: "IX_Documents_ProductionBatchId",
                table: "Documents",
                column: "ProductionBatchId",
                unique: true,
                filter: "[ProductionBatchId] IS NOT NULL");

            migrationBuilder.CreateIndex(
                name: "IX_Documents_ProductionLotId",
                table: "Documents",
                column: "ProductionLotId");

            migrationBuilder.CreateIndex(
                name: "IX_Documents_ProductPackagingId",
                table: "Documents",
                column: "ProductPackagingId");

            migrationBuilder.CreateIndex(
                name: "IX_Documents_UpdatedAt",
                table: "Documents",
                column: "UpdatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_Documents_VehicleId",
                table: "Documents",
                column: "VehicleId");

            migrationBuilder.CreateIndex(
                name: "UX_Documents_Active_Type_Series_Number",
                table: "Documents",
                columns: new[] { "DocumentTypeId", "SeriesId", "Number" },
                unique: true,
                filter: "IsDeleted = 0")
                .Annotation("SqlServer:Include", new[] { "Date", "DocumentStatusId", "UpdatedAt" });

            migrationBuilder.CreateIndex(
                name: "IX_DocumentStatusChanges_Active_CreatedAt",
                table: "DocumentStatusChanges",
                column: "CreatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_DocumentStatusChanges_Active_Document_CreatedAt",
                table: "DocumentStatusChanges",
                columns: new[] { "DocumentId", "CreatedAt" },
                filter: "IsDeleted = 0")
                .Annotation("SqlServer:Include", new[] { "OldDocumentStatusId", "NewDocumentStatusId" });

            migrationBuilder.CreateIndex(
                name: "IX_DocumentStatusChanges_Active_NewStatus_CreatedAt",
                table: "DocumentStatusChanges",
                columns: new[] { "NewDocumentStatusId", "CreatedAt" },
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_DocumentStatusChanges_Active_UpdatedAt",
                table: "DocumentStatusChanges",
                column: "UpdatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_DocumentStatusChanges_CreatedAt",
                table: "DocumentStatusChanges",
                column: "CreatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_DocumentStatusChanges_IsDeleted",
                table: "DocumentStatusChanges",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_DocumentStatusChanges_OldDocumentStatusId",
                table: "DocumentStatusChanges",
                column: "OldDocumentStatusId");

            migrationBuilder.CreateIndex(
                name: "IX_DocumentStatusChanges_UpdatedAt",
                table: "DocumentStatusChanges",
                column: "UpdatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_DocumentStatuses_Active_CreatedAt",
                table: "DocumentStatuses",
                column: "CreatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_DocumentStatuses_Active_UpdatedAt",
                table: "DocumentStatuses",
                column: "UpdatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_DocumentStatuses_CreatedAt",
                table: "DocumentStatuses",
                column: "CreatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_DocumentStatuses_IsDeleted",
                table: "DocumentStatuses",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_DocumentStatuses_UpdatedAt",
                table: "DocumentStatuses",
                column: "UpdatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_DocumentTypeDocumentStatusMappings_Active_CreatedAt",
                table: "DocumentTypeDocumentStatusMappings",
                column: "CreatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_DocumentTypeDocumentStatusMappings_Active_UpdatedAt",
                table: "DocumentTypeDocumentStatusMappings",
                column: "UpdatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_DocumentTypeDocumentStatusMappings_CreatedAt",
                table: "DocumentTypeDocumentStatusMappings",
                column: "CreatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_DocumentTypeDocumentStatusMappings_IsDeleted",
                table: "DocumentTypeDocumentStatusMappings",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_DocumentTypeDocumentStatusMappings_UpdatedAt",
                table: "DocumentTypeDocumentStatusMappings",
                column: "UpdatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_DTDSM_Active_MovesIncoming",
                table: "DocumentTypeDocumentStatusMappings",
                columns: new[] { "DocumentTypeId", "DocumentStatusId" },
                filter: "IsDeleted = 0 AND MovesIncoming = 1");

            migrationBuilder.CreateIndex(
                name: "IX_DTDSM_Active_MovesOutgoing",
                table: "DocumentTypeDocumentStatusMappings",
                columns: new[] { "DocumentTypeId", "DocumentStatusId" },
                filter: "IsDeleted = 0 AND MovesOutgoing = 1");

            migrationBuilder.CreateIndex(
                name: "IX_DTDSM_Active_MovesStockIn",
                table: "DocumentTypeDocumentStatusMappings",
                columns: new[] { "DocumentTypeId", "DocumentStatusId" },
                filter: "IsDeleted = 0 AND MovesStockIn = 1");

            migrationBuilder.CreateIndex(
                name: "IX_DTDSM_Active_MovesStockOut",
                table: "DocumentTypeDocumentStatusMappings",
                columns: new[] { "DocumentTypeId", "DocumentStatusId" },
                filter: "IsDeleted = 0 AND MovesStockOut = 1");

            migrationBuilder.CreateIndex(
                name: "IX_DTDSM_Active_Status_Type",
                table: "DocumentTypeDocumentStatusMappings",
                columns: new[] { "DocumentStatusId", "DocumentTypeId" },
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_DocumentTypes_Active_CreatedAt",
                table: "DocumentTypes",
                column: "CreatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_DocumentTypes_Active_UpdatedAt",
                table: "DocumentTypes",
                column: "UpdatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_DocumentTypes_CreatedAt",
                table: "DocumentTypes",
                column: "CreatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_DocumentTypes_IsDeleted",
                table: "DocumentTypes",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_DocumentTypes_UpdatedAt",
                table: "DocumentTypes",
                column: "UpdatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_Drivers_Active_CreatedAt",
                table: "Drivers",
                column: "CreatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_Drivers_Active_Employee_Code",
                table: "Drivers",
                columns: new[] { "EmployeeId", "Code" },
                filter: "IsDeleted = 0 AND EmployeeId IS NOT NULL");

            migrationBuilder.CreateIndex(
                name: "IX_Drivers_Active_UpdatedAt",
                table: "Drivers",
                column: "UpdatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_Drivers_Active_Vehicle_Code",
                table: "Drivers",
                columns: new[] { "VehicleId", "Code" },
                filter: "IsDeleted = 0 AND VehicleId IS NOT NULL");

            migrationBuilder.CreateIndex(
                name: "IX_Drivers_Code",
                table: "Drivers",
                column: "Code",
                unique: true,
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_Drivers_CreatedAt",
                table: "Drivers",
                column: "CreatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_Drivers_IsDeleted",
                table: "Drivers",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_Drivers_UpdatedAt",
                table: "Drivers",
                column: "UpdatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_EggDefects_Active_CreatedAt",
                table: "EggDefects",
                column: "CreatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_EggDefects_Active_UpdatedAt",
                table: "EggDefects",
                column: "UpdatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_EggDefects_CreatedAt",
                table: "EggDefects",
                column: "CreatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_EggDefects_IsDeleted",
                table: "EggDefects",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_EggDefects_UpdatedAt",
                table: "EggDefects",
                column: "UpdatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_EggGraderEquipmentConsumables_Active_CreatedAt",
                table: "EggGraderEquipmentConsumables",
                column: "CreatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_EggGraderEquipmentConsumables_Active_UpdatedAt",
                table: "EggGraderEquipmentConsumables",
                column: "UpdatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_EggGraderEquipmentConsumables_CreatedAt",
                table: "EggGraderEquipmentConsumables",
                column: "CreatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_EggGraderEquipmentConsumables_EggGraderEquipmentId",
                table: "EggGraderEquipmentConsumables",
                column: "EggGraderEquipmentId");

            migrationBuilder.CreateIndex(
                name: "IX_EggGraderEquipmentConsumables_IsDeleted",
                table: "EggGraderEquipmentConsumables",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_EggGraderEquipmentConsumables_ProductId",
                table: "EggGraderEquipmentConsumables",
                column: "ProductId");

            migrationBuilder.CreateIndex(
                name: "IX_EggGraderEquipmentConsumables_UOMId",
                table: "EggGraderEquipmentConsumables",
                column: "UOMId");

            migrationBuilder.CreateIndex(
                name: "IX_EggGraderEquipmentConsumables_UpdatedAt",
                table: "EggGraderEquipmentConsumables",
                column: "UpdatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_EggGraderEquipments_Active_CreatedAt",
                table: "EggGraderEquipments",
                column: "CreatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_EggGraderEquipments_Active_UpdatedAt",
                table: "EggGraderEquipments",
                column: "UpdatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_EggGraderEquipments_CreatedAt",
                table: "EggGraderEquipments",
                column: "CreatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_EggGraderEquipments_EggGraderId",
                table: "EggGraderEquipments",
                column: "EggGraderId");

            migrationBuilder.CreateIndex(
                name: "IX_EggGraderEquipments_IsDeleted",
                table: "EggGraderEquipments",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_EggGraderEquipments_UpdatedAt",
                table: "EggGraderEquipments",
                column: "UpdatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_EggGraderLayingHouses_Active_CreatedAt",
                table: "EggGraderLayingHouses",
                column: "CreatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_EggGraderLayingHouses_Active_Location_EggGrader",
                table: "EggGraderLayingHouses",
                columns: new[] { "LocationId", "EggGraderId" },
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_EggGraderLayingHouses_Active_UpdatedAt",
                table: "EggGraderLayingHouses",
                column: "UpdatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_EggGraderLayingHouses_CreatedAt",
                table: "EggGraderLayingHouses",
                column: "CreatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_EggGraderLayingHouses_IsDeleted",
                table: "EggGraderLayingHouses",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_EggGraderLayingHouses_UpdatedAt",
                table: "EggGraderLayingHouses",
                column: "UpdatedAt");

            migrationBuilder.CreateIndex(
                name: "UX_EggGraderLayingHouses_Active_EggGrader_Location",
                table: "EggGraderLayingHouses",
                columns: new[] { "EggGraderId", "LocationId" },
                unique: true,
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_EggGraderProductionSystemMappings_Active_CreatedAt",
                table: "EggGraderProductionSystemMappings",
                column: "CreatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_EggGraderProductionSystemMappings_Active_UpdatedAt",
                table: "EggGraderProductionSystemMappings",
                column: "UpdatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_EggGraderProductionSystemMappings_CreatedAt",
                table: "EggGraderProductionSystemMappings",
                column: "CreatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_EggGraderProductionSystemMappings_EggProductionSystemId",
                table: "EggGraderProductionSystemMappings",
                column: "EggProductionSystemId");

            migrationBuilder.CreateIndex(
                name: "IX_EggGraderProductionSystemMappings_IsDeleted",
                table: "EggGraderProductionSystemMappings",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_EggGraderProductionSystemMappings_UpdatedAt",
                table: "EggGraderProductionSystemMappings",
                column: "UpdatedAt");

            migrationBuilder.CreateIndex(
                name: "UX_EggGraderProductionSystemMappings_Active_EggGrader_System",
                table: "EggGraderProductionSystemMappings",
                columns: new[] { "EggGraderId", "EggProductionSystemId" },
                unique: true,
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_EggGraderProductMappings_Active_CreatedAt",
                table: "EggGraderProductMappings",
                column: "CreatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_EggGraderProductMappings_Active_Product_EggGraderProduct",
                table: "EggGraderProductMappings",
                columns: new[] { "ProductId", "EggGraderProductId" },
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_EggGraderProductMappings_Active_UpdatedAt",
                table: "EggGraderProductMappings",
                column: "UpdatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_EggGraderProductMappings_CreatedAt",
                table: "EggGraderProductMappings",
                column: "CreatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_EggGraderProductMappings_EggGraderId",
                table: "EggGraderProductMappings",
                column: "EggGraderId");

            migrationBuilder.CreateIndex(
                name: "IX_EggGraderProductMappings_IsDeleted",
                table: "EggGraderProductMappings",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_EggGraderProductMappings_UpdatedAt",
                table: "EggGraderProductMappings",
                column: "UpdatedAt");

            migrationBuilder.CreateIndex(
                name: "UX_EggGraderProductMappings_Active_EggGraderProduct_Product",
                table: "EggGraderProductMappings",
                columns: new[] { "EggGraderProductId", "ProductId" },
                unique: true,
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_EggGraderProducts_Active_CreatedAt",
                table: "EggGraderProducts",
                column: "CreatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_EggGraderProducts_Active_UpdatedAt",
                table: "EggGraderProducts",
                column: "UpdatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_EggGraderProducts_CreatedAt",
                table: "EggGraderProducts",
                column: "CreatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_EggGraderProducts_EggGraderId",
                table: "EggGraderProducts",
                column: "EggGraderId");

            migrationBuilder.CreateIndex(
                name: "IX_EggGraderProducts_IsDeleted",
                table: "EggGraderProducts",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_EggGraderProducts_UpdatedAt",
                table: "EggGraderProducts",
                column: "UpdatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_EggGraders_Active_CreatedAt",
                table: "EggGraders",
                column: "CreatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_EggGraders_Active_UpdatedAt",
                table: "EggGraders",
                column: "UpdatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_EggGraders_CreatedAt",
                table: "EggGraders",
                column: "CreatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_EggGraders_EggGraderTypeId",
                table: "EggGraders",
                column: "EggGraderTypeId");

            migrationBuilder.CreateIndex(
                name: "IX_EggGraders_IsDeleted",
                table: "EggGraders",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_EggGraders_PackingCenterLocationId",
                table: "EggGraders",
                column: "PackingCenterLocationId");

            migrationBuilder.CreateIndex(
                name: "IX_EggGraders_UpdatedAt",
                table: "EggGraders",
                column: "UpdatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_EggGraderType_IsDeleted",
                table: "EggGraderType",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_EggGraderType_UpdatedAt",
                table: "EggGraderType",
                column: "UpdatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_EggGraderTypes_Active_CreatedAt",
                table: "EggGraderType",
                column: "CreatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_EggGraderTypes_Active_UpdatedAt",
                table: "EggGraderType",
                column: "UpdatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_EggGraderTypes_CreatedAt",
                table: "EggGraderType",
                column: "CreatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_EggGrades_Active_CreatedAt",
                table: "EggGrades",
                column: "CreatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_EggGrades_Active_UpdatedAt",
                table: "EggGrades",
                column: "UpdatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_EggGrades_CreatedAt",
                table: "EggGrades",
                column: "CreatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_EggGrades_IsDeleted",
                table: "EggGrades",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_EggGrades_UpdatedAt",
                table: "EggGrades",
                column: "UpdatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_EggProducerSites_Active_CreatedAt",
                table: "EggProducerSites",
                column: "CreatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_EggProducerSites_Active_Supplier_Code",
                table: "EggProducerSites",
                columns: new[] { "SupplierId", "Code" },
                filter: "IsDeleted = 0 AND SupplierId IS NOT NULL");

            migrationBuilder.CreateIndex(
                name: "IX_EggProducerSites_Active_UpdatedAt",
                table: "EggProducerSites",
                column: "UpdatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_EggProducerSites_CreatedAt",
                table: "EggProducerSites",
                column: "CreatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_EggProducerSites_EggProductionSystemId",
                table: "EggProducerSites",
                column: "EggProductionSystemId");

            migrationBuilder.CreateIndex(
                name: "IX_EggProducerSites_IsDeleted",
                table: "EggProducerSites",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_EggProducerSites_UpdatedAt",
                table: "EggProducerSites",
                column: "UpdatedAt");

            migrationBuilder.CreateIndex(
                name: "UX_EggProducerSites_Active_Code",
                table: "EggProducerSites",
                column: "Code",
                unique: true,
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_EggProductionSystems_Active_CreatedAt",
                table: "EggProductionSystems",
                column: "CreatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_EggProductionSystems_Active_UpdatedAt",
                table: "EggProductionSystems",
                column: "UpdatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_EggProductionSystems_CreatedAt",
                table: "EggProductionSystems",
                column: "CreatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_EggProductionSystems_IsDeleted",
                table: "EggProductionSystems",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_EggProductionSystems_UpdatedAt",
                table: "EggProductionSystems",
                column: "UpdatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_EggSizes_Active_CreatedAt",
                table: "EggSizes",
                column: "CreatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_EggSizes_Active_UpdatedAt",
                table: "EggSizes",
                column: "UpdatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_EggSizes_CreatedAt",
                table: "EggSizes",
                column: "CreatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_EggSizes_IsDeleted",
                table: "EggSizes",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_EggSizes_UpdatedAt",
                table: "EggSizes",
                column: "UpdatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_Employees_Active_CreatedAt",
                table: "Employees",
                column: "CreatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_Employees_Active_UpdatedAt",
                table: "Employees",
                column: "UpdatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_Employees_Active_User",
                table: "Employees",
                column: "UserId",
                filter: "IsDeleted = 0 AND UserId IS NOT NULL");

            migrationBuilder.CreateIndex(
                name: "IX_Employees_CreatedAt",
                table: "Employees",
                column: "CreatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_Employees_IsDeleted",
                table: "Employees",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_Employees_UpdatedAt",
                table: "Employees",
                column: "UpdatedAt");

            migrationBuilder.CreateIndex(
                name: "UX_Employees_Active_Code",
                table: "Employees",
                column: "Code",
                unique: true,
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_HandlingUnitProducts_Active_CreatedAt",
                table: "HandlingUnitProducts",
                column: "CreatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_HandlingUnitProducts_Active_HandlingUnit_Product",
                table: "HandlingUnitProducts",
                columns: new[] { "HandlingUnitId", "ProductId" },
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_HandlingUnitProducts_Active_Product_HandlingUnit",
                table: "HandlingUnitProducts",
                columns: new[] { "ProductId", "HandlingUnitId" },
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_HandlingUnitProducts_Active_UpdatedAt",
                table: "HandlingUnitProducts",
                column: "UpdatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_HandlingUnitProducts_CreatedAt",
                table: "HandlingUnitProducts",
                column: "CreatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_HandlingUnitProducts_IsDeleted",
                table: "HandlingUnitProducts",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_HandlingUnitProducts_UOMId",
                table: "HandlingUnitProducts",
                column: "UOMId");

            migrationBuilder.CreateIndex(
                name: "IX_HandlingUnitProducts_UpdatedAt",
                table: "HandlingUnitProducts",
                column: "UpdatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_HandlingUnits_Active_CreatedAt",
                table: "HandlingUnits",
                column: "CreatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_HandlingUnits_Active_PackSpec_Identifier",
                table: "HandlingUnits",
                columns: new[] { "PackSpecId", "HandlingUnitIdentifier" },
                filter: "IsDeleted = 0 AND PackSpecId IS NOT NULL");

            migrationBuilder.CreateIndex(
                name: "IX_HandlingUnits_Active_Series_Identifier",
                table: "HandlingUnits",
                columns: new[] { "SeriesId", "HandlingUnitIdentifier" },
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_HandlingUnits_Active_Type_Identifier",
                table: "HandlingUnits",
                columns: new[] { "HandlingUnitTypeId", "HandlingUnitIdentifier" },
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_HandlingUnits_Active_UpdatedAt",
                table: "HandlingUnits",
                column: "UpdatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_HandlingUnits_CreatedAt",
                table: "HandlingUnits",
                column: "CreatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_HandlingUnits_HandlingUnitIdentifier",
                table: "HandlingUnits",
                column: "HandlingUnitIdentifier",
                unique: true,
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_HandlingUnits_IsDeleted",
                table: "HandlingUnits",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_HandlingUnits_UpdatedAt",
                table: "HandlingUnits",
                column: "UpdatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_HandlingUnitTypes_Active_CreatedAt",
                table: "HandlingUnitTypes",
                column: "CreatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_HandlingUnitTypes_Active_UpdatedAt",
                table: "HandlingUnitTypes",
                column: "UpdatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_HandlingUnitTypes_CreatedAt",
                table: "HandlingUnitTypes",
                column: "CreatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_HandlingUnitTypes_IsDeleted",
                table: "HandlingUnitTypes",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_HandlingUnitTypes_UpdatedAt",
                table: "HandlingUnitTypes",
                column: "UpdatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_Locations_Active_Code",
                table: "Locations",
                column: "Code",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_Locations_Active_CreatedAt",
                table: "Locations",
                column: "CreatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_Locations_Active_EggGrader_Track",
                table: "Locations",
                columns: new[] { "EggGraderId", "EggGraderTrackNum" },
                filter: "IsDeleted = 0 AND EggGraderId IS NOT NULL");

            migrationBuilder.CreateIndex(
                name: "IX_Locations_Active_EggProducerSite",
                table: "Locations",
                column: "EggProducerSiteId",
                filter: "IsDeleted = 0 AND EggProducerSiteId IS NOT NULL");

            migrationBuilder.CreateIndex(
                name: "IX_Locations_Active_Parent_Type",
                table: "Locations",
                columns: new[] { "ParentId", "TypeId" },
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_Locations_Active_Type_Parent",
                table: "Locations",
                columns: new[] { "TypeId", "ParentId" },
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_Locations_Active_UpdatedAt",
                table: "Locations",
                column: "UpdatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_Locations_CountryId",
                table: "Locations",
                column: "CountryId");

            migrationBuilder.CreateIndex(
                name: "IX_Locations_CreatedAt",
                table: "Locations",
                column: "CreatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_Locations_IsDeleted",
                table: "Locations",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_Locations_UpdatedAt",
                table: "Locations",
                column: "UpdatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_LocationTypes_Active_CreatedAt",
                table: "LocationTypes",
                column: "CreatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_LocationTypes_Active_UpdatedAt",
                table: "LocationTypes",
                column: "UpdatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_LocationTypes_CreatedAt",
                table: "LocationTypes",
                column: "CreatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_LocationTypes_IsDeleted",
                table: "LocationTypes",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_LocationTypes_UpdatedAt",
                table: "LocationTypes",
                column: "UpdatedAt");

            migrationBuilder.CreateIndex(
                name: "UX_LocationTypes_Active_Code",
                table: "LocationTypes",
                column: "Code",
                unique: true,
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_Lots_Active_Code",
                table: "Lots",
                column: "Code",
                filter: "IsDeleted = 0")
                .Annotation("SqlServer:Include", new[] { "LayDate", "EggProducerCode" });

            migrationBuilder.CreateIndex(
                name: "IX_Lots_Active_CreatedAt",
                table: "Lots",
                column: "CreatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_Lots_Active_EggProducerCode",
                table: "Lots",
                column: "EggProducerCode",
                filter: "IsDeleted = 0")
                .Annotation("SqlServer:Include", new[] { "Code", "LayDate" });

            migrationBuilder.CreateIndex(
                name: "IX_Lots_Active_EggProductionSystem_Product",
                table: "Lots",
                columns: new[] { "EggProductionSystemId", "ProductId" },
                filter: "IsDeleted = 0 AND EggProductionSystemId IS NOT NULL");

            migrationBuilder.CreateIndex(
                name: "IX_Lots_Active_LayDate",
                table: "Lots",
                columns: new[] { "LayDate", "Id" },
                filter: "IsDeleted = 0")
                .Annotation("SqlServer:Include", new[] { "Code", "EggProducerCode" });

            migrationBuilder.CreateIndex(
                name: "IX_Lots_Active_LotType_Product",
                table: "Lots",
                columns: new[] { "LotTypeId", "ProductId" },
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_Lots_Active_PackingCenter_ProductionDate",
                table: "Lots",
                columns: new[] { "PackingCenterLocationId", "ProductionDate" },
                filter: "IsDeleted = 0 AND PackingCenterLocationId IS NOT NULL AND ProductionDate IS NOT NULL");

            migrationBuilder.CreateIndex(
                name: "IX_Lots_Active_Product_ProductionDate",
                table: "Lots",
                columns: new[] { "ProductId", "ProductionDate" },
                filter: "IsDeleted = 0 AND ProductionDate IS NOT NULL");

            migrationBuilder.CreateIndex(
                name: "IX_Lots_Active_ProductionBatch_Product",
                table: "Lots",
                columns: new[] { "ProductionBatchId", "ProductId" },
                filter: "IsDeleted = 0 AND ProductionBatchId IS NOT NULL");

            migrationBuilder.CreateIndex(
                name: "IX_Lots_Active_ProductionDate_Product",
                table: "Lots",
                columns: new[] { "ProductionDate", "ProductId" },
                filter: "IsDeleted = 0 AND ProductionDate IS NOT NULL");

            migrationBuilder.CreateIndex(
                name: "IX_Lots_Active_SequenceNumber",
                table: "Lots",
                column: "SequenceNumber",
                filter: "IsDeleted = 0 AND SequenceNumber IS NOT NULL");

            migrationBuilder.CreateIndex(
                name: "IX_Lots_Active_Series_ProductionDate",
                table: "Lots",
                columns: new[] { "SeriesId", "ProductionDate" },
                filter: "IsDeleted = 0 AND ProductionDate IS NOT NULL");

            migrationBuilder.CreateIndex(
                name: "IX_Lots_Active_TradeLot",
                table: "Lots",
                column: "TradeLotId",
                filter: "IsDeleted = 0 AND TradeLotId IS NOT NULL");

            migrationBuilder.CreateIndex(
                name: "IX_Lots_Active_TradeLot_Product",
                table: "Lots",
                columns: new[] { "TradeLotId", "ProductId" },
                filter: "IsDeleted = 0 AND TradeLotId IS NOT NULL");

            migrationBuilder.CreateIndex(
                name: "IX_Lots_Active_UpdatedAt",
                table: "Lots",
                column: "UpdatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_Lots_CreatedAt",
                table: "Lots",
                column: "CreatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_Lots_IsDeleted",
                table: "Lots",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_Lots_ProductId",
                table: "Lots",
                column: "ProductId");

            migrationBuilder.CreateIndex(
                name: "IX_Lots_ProductId_Code",
                table: "Lots",
                columns: new[] { "ProductId", "Code" },
                unique: true,
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_Lots_SupplierId",
                table: "Lots",
                column: "SupplierId");

            migrationBuilder.CreateIndex(
                name: "IX_Lots_UpdatedAt",
                table: "Lots",
                column: "UpdatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_LotTypes_Active_CreatedAt",
                table: "LotTypes",
                column: "CreatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_LotTypes_Active_UpdatedAt",
                table: "LotTypes",
                column: "UpdatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_LotTypes_CreatedAt",
                table: "LotTypes",
                column: "CreatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_LotTypes_IsDeleted",
                table: "LotTypes",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_LotTypes_UpdatedAt",
                table: "LotTypes",
                column: "UpdatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_PackagingMaterialAllocations_Active_CreatedAt",
                table: "PackagingMaterialAllocations",
                column: "CreatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_PackagingMaterialAllocations_Active_UpdatedAt",
                table: "PackagingMaterialAllocations",
                column: "UpdatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_PackagingMaterialAllocations_CreatedAt",
                table: "PackagingMaterialAllocations",
                column: "CreatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_PackagingMaterialAllocations_DestinationLocationId",
                table: "PackagingMaterialAllocations",
                column: "DestinationLocationId");

            migrationBuilder.CreateIndex(
                name: "IX_PackagingMaterialAllocations_IsDeleted",
                table: "PackagingMaterialAllocations",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_PackagingMaterialAllocations_MainUOMId",
                table: "PackagingMaterialAllocations",
                column: "MainUOMId");

            migrationBuilder.CreateIndex(
                name: "IX_PackagingMaterialAllocations_OriginLocationId",
                table: "PackagingMaterialAllocations",
                column: "OriginLocationId");

            migrationBuilder.CreateIndex(
                name: "IX_PackagingMaterialAllocations_UOMId",
                table: "PackagingMaterialAllocations",
                column: "UOMId");

            migrationBuilder.CreateIndex(
                name: "IX_PackagingMaterialAllocations_UpdatedAt",
                table: "PackagingMaterialAllocations",
                column: "UpdatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_PMA_Active_Document_MovementType_Product",
                table: "PackagingMaterialAllocations",
                columns: new[] { "DocumentId", "StockMovementType", "ProductId" },
                filter: "IsDeleted = 0")
                .Annotation("SqlServer:Include", new[] { "OriginLocationId", "DestinationLocationId", "Quantity", "MainUOMQuantity", "MainUOMId", "UOMId" });

            migrationBuilder.CreateIndex(
                name: "IX_PMA_Active_Product_DestinationLocation_Document",
                table: "PackagingMaterialAllocations",
                columns: new[] { "ProductId", "DestinationLocationId", "DocumentId" },
                filter: "IsDeleted = 0 AND ProductId IS NOT NULL AND DestinationLocationId IS NOT NULL")
                .Annotation("SqlServer:Include", new[] { "OriginLocationId", "StockMovementType", "Quantity", "MainUOMQuantity", "MainUOMId", "UOMId" });

            migrationBuilder.CreateIndex(
                name: "IX_PMA_Active_Product_OriginLocation_Document",
                table: "PackagingMaterialAllocations",
                columns: new[] { "ProductId", "OriginLocationId", "DocumentId" },
                filter: "IsDeleted = 0 AND ProductId IS NOT NULL AND OriginLocationId IS NOT NULL")
                .Annotation("SqlServer:Include", new[] { "DestinationLocationId", "StockMovementType", "Quantity", "MainUOMQuantity", "MainUOMId", "UOMId" });

            migrationBuilder.CreateIndex(
                name: "IX_PackSpecLevels_Active_CreatedAt",
                table: "PackSpecLevels",
                column: "CreatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_PackSpecLevels_Active_UpdatedAt",
                table: "PackSpecLevels",
                column: "UpdatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_PackSpecLevels_CreatedAt",
                table: "PackSpecLevels",
                column: "CreatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_PackSpecLevels_IsDeleted",
                table: "PackSpecLevels",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_PackSpecLevels_PackSpecId",
                table: "PackSpecLevels",
                column: "PackSpecId");

            migrationBuilder.CreateIndex(
                name: "IX_PackSpecLevels_UpdatedAt",
                table: "PackSpecLevels",
                column: "UpdatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_PackSpecMaterials_Active_CreatedAt",
                table: "PackSpecMaterials",
                column: "CreatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_PackSpecMaterials_Active_UpdatedAt",
                table: "PackSpecMaterials",
                column: "UpdatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_PackSpecMaterials_CreatedAt",
                table: "PackSpecMaterials",
                column: "CreatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_PackSpecMaterials_IsDeleted",
                table: "PackSpecMaterials",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_PackSpecMaterials_PackSpecLevelId",
                table: "PackSpecMaterials",
                column: "PackSpecLevelId");

            migrationBuilder.CreateIndex(
                name: "IX_PackSpecMaterials_ProductId",
                table: "PackSpecMaterials",
                column: "ProductId");

            migrationBuilder.CreateIndex(
                name: "IX_PackSpecMaterials_SeparatorProductId",
                table: "PackSpecMaterials",
                column: "SeparatorProductId");

            migrationBuilder.CreateIndex(
                name: "IX_PackSpecMaterials_SeparatorUOMId",
                table: "PackSpecMaterials",
                column: "SeparatorUOMId");

            migrationBuilder.CreateIndex(
                name: "IX_PackSpecMaterials_UOMId",
                table: "PackSpecMaterials",
                column: "UOMId");

            migrationBuilder.CreateIndex(
                name: "IX_PackSpecMaterials_UpdatedAt",
                table: "PackSpecMaterials",
                column: "UpdatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_PackSpecOperationTypes_Active_CreatedAt",
                table: "PackSpecOperationTypes",
                column: "CreatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_PackSpecOperationTypes_Active_UpdatedAt",
                table: "PackSpecOperationTypes",
                column: "UpdatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_PackSpecOperationTypes_CreatedAt",
                table: "PackSpecOperationTypes",
                column: "CreatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_PackSpecOperationTypes_IsDeleted",
                table: "PackSpecOperationTypes",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_PackSpecOperationTypes_PackSpecId",
                table: "PackSpecOperationTypes",
                column: "PackSpecId");

            migrationBuilder.CreateIndex(
                name: "IX_PackSpecOperationTypes_UpdatedAt",
                table: "PackSpecOperationTypes",
                column: "UpdatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_PackSpecProducts_Active_CreatedAt",
                table: "PackSpecProducts",
                column: "CreatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_PackSpecProducts_Active_PackSpec_Product",
                table: "PackSpecProducts",
                columns: new[] { "PackSpecId", "ProductId" },
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_PackSpecProducts_Active_Product_PackSpec",
                table: "PackSpecProducts",
                columns: new[] { "ProductId", "PackSpecId" },
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_PackSpecProducts_Active_UpdatedAt",
                table: "PackSpecProducts",
                column: "UpdatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_PackSpecProducts_CreatedAt",
                table: "PackSpecProducts",
                column: "CreatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_PackSpecProducts_IsDeleted",
                table: "PackSpecProducts",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_PackSpecProducts_QuantityUOMId",
                table: "PackSpecProducts",
                column: "QuantityUOMId");

            migrationBuilder.CreateIndex(
                name: "IX_PackSpecProducts_TotalQuantityUOMId",
                table: "PackSpecProducts",
                column: "TotalQuantityUOMId");

            migrationBuilder.CreateIndex(
                name: "IX_PackSpecProducts_UpdatedAt",
                table: "PackSpecProducts",
                column: "UpdatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_PackSpecs_Active_CreatedAt",
                table: "PackSpecs",
                column: "CreatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_PackSpecs_Active_UpdatedAt",
                table: "PackSpecs",
                column: "UpdatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_PackSpecs_Code",
                table: "PackSpecs",
                column: "Code",
                unique: true,
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_PackSpecs_CreatedAt",
                table: "PackSpecs",
                column: "CreatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_PackSpecs_HandlingUnitTypeId",
                table: "PackSpecs",
                column: "HandlingUnitTypeId");

            migrationBuilder.CreateIndex(
                name: "IX_PackSpecs_IsDeleted",
                table: "PackSpecs",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_PackSpecs_UpdatedAt",
                table: "PackSpecs",
                column: "UpdatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_PackSpecWarehouses_Active_CreatedAt",
                table: "PackSpecWarehouses",
                column: "CreatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_PackSpecWarehouses_Active_UpdatedAt",
                table: "PackSpecWarehouses",
                column: "UpdatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_PackSpecWarehouses_CreatedAt",
                table: "PackSpecWarehouses",
                column: "CreatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_PackSpecWarehouses_IsDeleted",
                table: "PackSpecWarehouses",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_PackSpecWarehouses_LocationId",
                table: "PackSpecWarehouses",
                column: "LocationId");

            migrationBuilder.CreateIndex(
                name: "IX_PackSpecWarehouses_PackSpecId",
                table: "PackSpecWarehouses",
                column: "PackSpecId");

            migrationBuilder.CreateIndex(
                name: "IX_PackSpecWarehouses_UpdatedAt",
                table: "PackSpecWarehouses",
                column: "UpdatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_ProductEggSizeMappings_Active_CreatedAt",
                table: "ProductEggSizeMappings",
                column: "CreatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_ProductEggSizeMappings_Active_EggSize_Product",
                table: "ProductEggSizeMappings",
                columns: new[] { "EggSizeId", "ProductId" },
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_ProductEggSizeMappings_Active_UpdatedAt",
                table: "ProductEggSizeMappings",
                column: "UpdatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_ProductEggSizeMappings_CreatedAt",
                table: "ProductEggSizeMappings",
                column: "CreatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_ProductEggSizeMappings_IsDeleted",
                table: "ProductEggSizeMappings",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_ProductEggSizeMappings_UpdatedAt",
                table: "ProductEggSizeMappings",
                column: "UpdatedAt");

            migrationBuilder.CreateIndex(
                name: "UX_ProductEggSizeMappings_Active_Product_EggSize",
                table: "ProductEggSizeMappings",
                columns: new[] { "ProductId", "EggSizeId" },
                unique: true,
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_ProductHandlingUnitTypeMapping_Active_CreatedAt",
                table: "ProductHandlingUnitTypeMapping",
                column: "CreatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_ProductHandlingUnitTypeMapping_Active_UpdatedAt",
                table: "ProductHandlingUnitTypeMapping",
                column: "UpdatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_ProductHandlingUnitTypeMapping_CreatedAt",
                table: "ProductHandlingUnitTypeMapping",
                column: "CreatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_ProductHandlingUnitTypeMapping_IsDeleted",
                table: "ProductHandlingUnitTypeMapping",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_ProductHandlingUnitTypeMapping_UOMId",
                table: "ProductHandlingUnitTypeMapping",
                column: "UOMId");

            migrationBuilder.CreateIndex(
                name: "IX_ProductHandlingUnitTypeMapping_UpdatedAt",
                table: "ProductHandlingUnitTypeMapping",
                column: "UpdatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_ProductHandlingUnitTypeMappings_Active_HandlingUnitType_Product",
                table: "ProductHandlingUnitTypeMapping",
                columns: new[] { "HandlingUnitTypeId", "ProductId" },
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "UX_ProductHandlingUnitTypeMappings_Active_Product_HandlingUnitType",
                table: "ProductHandlingUnitTypeMapping",
                columns: new[] { "ProductId", "HandlingUnitTypeId" },
                unique: true,
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionBatches_Active_BatchCode",
                table: "ProductionBatches",
                column: "BatchCode",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionBatches_Active_CreatedAt",
                table: "ProductionBatches",
                column: "CreatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionBatches_Active_EggProductionSystem_ProductionDate",
                table: "ProductionBatches",
                columns: new[] { "EggProductionSystemId", "ProductionDate" },
                filter: "IsDeleted = 0 AND EggProductionSystemId IS NOT NULL");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionBatches_Active_PackingCenter_ProductionDate",
                table: "ProductionBatches",
                columns: new[] { "PackingCenterLocationId", "ProductionDate" },
                filter: "IsDeleted = 0 AND PackingCenterLocationId IS NOT NULL");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionBatches_Active_ProductionDate_Series",
                table: "ProductionBatches",
                columns: new[] { "ProductionDate", "SeriesId" },
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionBatches_Active_ProductionRun_ProductionDate",
                table: "ProductionBatches",
                columns: new[] { "ProductionRunId", "ProductionDate" },
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionBatches_Active_UpdatedAt",
                table: "ProductionBatches",
                column: "UpdatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionBatches_CreatedAt",
                table: "ProductionBatches",
                column: "CreatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionBatches_IsDeleted",
                table: "ProductionBatches",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionBatches_UpdatedAt",
                table: "ProductionBatches",
                column: "UpdatedAt");

            migrationBuilder.CreateIndex(
                name: "UX_ProductionBatches_Active_Series_BatchCode",
                table: "ProductionBatches",
                columns: new[] { "SeriesId", "BatchCode" },
                unique: true,
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunBoxes_Active_CreatedAt",
                table: "ProductionRunBoxes",
                column: "CreatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunBoxes_Active_UpdatedAt",
                table: "ProductionRunBoxes",
                column: "UpdatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunBoxes_CreatedAt",
                table: "ProductionRunBoxes",
                column: "CreatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunBoxes_IsDeleted",
                table: "ProductionRunBoxes",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunBoxes_ProductionRunProductBatchId",
                table: "ProductionRunBoxes",
                column: "ProductionRunProductBatchId");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunBoxes_UpdatedAt",
                table: "ProductionRunBoxes",
                column: "UpdatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunProductBatches_Active_Batch_Product",
                table: "ProductionRunProductBatches",
                columns: new[] { "ProductionBatchId", "ProductionRunProductId" },
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunProductBatches_Active_CreatedAt",
                table: "ProductionRunProductBatches",
                column: "CreatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunProductBatches_Active_UpdatedAt",
                table: "ProductionRunProductBatches",
                column: "UpdatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunProductBatches_CreatedAt",
                table: "ProductionRunProductBatches",
                column: "CreatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunProductBatches_IsDeleted",
                table: "ProductionRunProductBatches",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunProductBatches_UpdatedAt",
                table: "ProductionRunProductBatches",
                column: "UpdatedAt");

            migrationBuilder.CreateIndex(
                name: "UX_ProductionRunProductBatches_Active_Product_Batch",
                table: "ProductionRunProductBatches",
                columns: new[] { "ProductionRunProductId", "ProductionBatchId" },
                unique: true,
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunProductionOrders_Active_CreatedAt",
                table: "ProductionRunProductionOrders",
                column: "CreatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunProductionOrders_Active_UpdatedAt",
                table: "ProductionRunProductionOrders",
                column: "UpdatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunProductionOrders_CreatedAt",
                table: "ProductionRunProductionOrders",
                column: "CreatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunProductionOrders_IsDeleted",
                table: "ProductionRunProductionOrders",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunProductionOrders_ProductionOrderId",
                table: "ProductionRunProductionOrders",
                column: "ProductionOrderId");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunProductionOrders_UpdatedAt",
                table: "ProductionRunProductionOrders",
                column: "UpdatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunProducts_Active_CreatedAt",
                table: "ProductionRunProducts",
                column: "CreatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunProducts_Active_Product_ProductionRun",
                table: "ProductionRunProducts",
                columns: new[] { "ProductId", "ProductionRunId" },
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunProducts_Active_ProductionOrder_ProductionRun",
                table: "ProductionRunProducts",
                columns: new[] { "ProductionOrderDocumentId", "ProductionRunId" },
                filter: "IsDeleted = 0 AND ProductionOrderDocumentId IS NOT NULL");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunProducts_Active_ProductionRun_Product",
                table: "ProductionRunProducts",
                columns: new[] { "ProductionRunId", "ProductId" },
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunProducts_Active_State_ProductionRun",
                table: "ProductionRunProducts",
                columns: new[] { "ProductionStateId", "ProductionRunId" },
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunProducts_Active_UpdatedAt",
                table: "ProductionRunProducts",
                column: "UpdatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunProducts_BOMId",
                table: "ProductionRunProducts",
                column: "BOMId");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunProducts_CreatedAt",
                table: "ProductionRunProducts",
                column: "CreatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunProducts_IsDeleted",
                table: "ProductionRunProducts",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunProducts_NextProductPackagingId",
                table: "ProductionRunProducts",
                column: "NextProductPackagingId");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunProducts_ProductPackagingId",
                table: "ProductionRunProducts",
                column: "ProductPackagingId");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunProducts_UpdatedAt",
                table: "ProductionRunProducts",
                column: "UpdatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRuns_Active_CreatedAt",
                table: "ProductionRuns",
                column: "CreatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRuns_Active_EggGrader_Date",
                table: "ProductionRuns",
                columns: new[] { "EggGraderId", "Date" },
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRuns_Active_EggGrader_EndDateTime",
                table: "ProductionRuns",
                columns: new[] { "EggGraderId", "EndDateTime" },
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRuns_Active_Status_Date",
                table: "ProductionRuns",
                columns: new[] { "ProductionRunStatusId", "Date" },
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRuns_Active_UpdatedAt",
                table: "ProductionRuns",
                column: "UpdatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRuns_CreatedAt",
                table: "ProductionRuns",
                column: "CreatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRuns_DestinationLocationId",
                table: "ProductionRuns",
                column: "DestinationLocationId");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRuns_IsDeleted",
                table: "ProductionRuns",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRuns_OriginLocationId",
                table: "ProductionRuns",
                column: "OriginLocationId");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRuns_PackingCenterLocationId",
                table: "ProductionRuns",
                column: "PackingCenterLocationId");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRuns_UpdatedAt",
                table: "ProductionRuns",
                column: "UpdatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunStatuses_Active_CreatedAt",
                table: "ProductionRunStatuses",
                column: "CreatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunStatuses_Active_UpdatedAt",
                table: "ProductionRunStatuses",
                column: "UpdatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunStatuses_CreatedAt",
                table: "ProductionRunStatuses",
                column: "CreatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunStatuses_IsDeleted",
                table: "ProductionRunStatuses",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunStatuses_UpdatedAt",
                table: "ProductionRunStatuses",
                column: "UpdatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunSupplies_Active_CreatedAt",
                table: "ProductionRunSupplies",
                column: "CreatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunSupplies_Active_EggProducerSite_ProductionRun",
                table: "ProductionRunSupplies",
                columns: new[] { "EggProducerSiteId", "ProductionRunId" },
                filter: "IsDeleted = 0 AND EggProducerSiteId IS NOT NULL");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunSupplies_Active_Lot_ProductionRun",
                table: "ProductionRunSupplies",
                columns: new[] { "LotId", "ProductionRunId" },
                filter: "IsDeleted = 0 AND LotId IS NOT NULL");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunSupplies_Active_ProductionRun_Status",
                table: "ProductionRunSupplies",
                columns: new[] { "ProductionRunId", "ProductionRunSupplyStatusId" },
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunSupplies_Active_Supplier_ProductionRun",
                table: "ProductionRunSupplies",
                columns: new[] { "SupplierId", "ProductionRunId" },
                filter: "IsDeleted = 0 AND SupplierId IS NOT NULL");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunSupplies_Active_UpdatedAt",
                table: "ProductionRunSupplies",
                column: "UpdatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunSupplies_CreatedAt",
                table: "ProductionRunSupplies",
                column: "CreatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunSupplies_EggProductionSystemId",
                table: "ProductionRunSupplies",
                column: "EggProductionSystemId");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunSupplies_IsDeleted",
                table: "ProductionRunSupplies",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunSupplies_PavillionId",
                table: "ProductionRunSupplies",
                column: "PavillionId");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunSupplies_ProductionRunSupplyStatusId",
                table: "ProductionRunSupplies",
                column: "ProductionRunSupplyStatusId");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunSupplies_UpdatedAt",
                table: "ProductionRunSupplies",
                column: "UpdatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunSupplyBatches_Active_Batch_Supply",
                table: "ProductionRunSupplyBatches",
                columns: new[] { "ProductionBatchId", "ProductionRunSupplyId" },
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunSupplyBatches_Active_CreatedAt",
                table: "ProductionRunSupplyBatches",
                column: "CreatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunSupplyBatches_Active_UpdatedAt",
                table: "ProductionRunSupplyBatches",
                column: "UpdatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunSupplyBatches_CreatedAt",
                table: "ProductionRunSupplyBatches",
                column: "CreatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunSupplyBatches_IsDeleted",
                table: "ProductionRunSupplyBatches",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunSupplyBatches_UpdatedAt",
                table: "ProductionRunSupplyBatches",
                column: "UpdatedAt");

            migrationBuilder.CreateIndex(
                name: "UX_ProductionRunSupplyBatches_Active_Supply_Batch",
                table: "ProductionRunSupplyBatches",
                columns: new[] { "ProductionRunSupplyId", "ProductionBatchId" },
                unique: true,
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunSupplyStatuses_Active_CreatedAt",
                table: "ProductionRunSupplyStatuses",
                column: "CreatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunSupplyStatuses_Active_UpdatedAt",
                table: "ProductionRunSupplyStatuses",
                column: "UpdatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunSupplyStatuses_CreatedAt",
                table: "ProductionRunSupplyStatuses",
                column: "CreatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunSupplyStatuses_IsDeleted",
                table: "ProductionRunSupplyStatuses",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunSupplyStatuses_UpdatedAt",
                table: "ProductionRunSupplyStatuses",
                column: "UpdatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionStates_Active_CreatedAt",
                table: "ProductionStates",
                column: "CreatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionStates_Active_UpdatedAt",
                table: "ProductionStates",
                column: "UpdatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionStates_CreatedAt",
                table: "ProductionStates",
                column: "CreatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionStates_IsDeleted",
                table: "ProductionStates",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionStates_UpdatedAt",
                table: "ProductionStates",
                column: "UpdatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_ProductLocationStockSettings_Active_CreatedAt",
                table: "ProductLocationStockSettings",
                column: "CreatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_ProductLocationStockSettings_Active_Location_Product",
                table: "ProductLocationStockSettings",
                columns: new[] { "LocationId", "ProductId" },
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_ProductLocationStockSettings_Active_Product_MinimumStock",
                table: "ProductLocationStockSettings",
                columns: new[] { "ProductId", "MinimumStock" },
                filter: "IsDeleted = 0 AND MinimumStock > 0");

            migrationBuilder.CreateIndex(
                name: "IX_ProductLocationStockSettings_Active_UpdatedAt",
                table: "ProductLocationStockSettings",
                column: "UpdatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_ProductLocationStockSettings_CreatedAt",
                table: "ProductLocationStockSettings",
                column: "CreatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_ProductLocationStockSettings_IsDeleted",
                table: "ProductLocationStockSettings",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_ProductLocationStockSettings_UpdatedAt",
                table: "ProductLocationStockSettings",
                column: "UpdatedAt");

            migrationBuilder.CreateIndex(
                name: "UX_ProductLocationStockSettings_Active_Product_Location",
                table: "ProductLocationStockSettings",
                columns: new[] { "ProductId", "LocationId" },
                unique: true,
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_ProductPackagingLines_Active_CreatedAt",
                table: "ProductPackagingLines",
                column: "CreatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_ProductPackagingLines_Active_Packaging_Product",
                table: "ProductPackagingLines",
                columns: new[] { "ProductPackagingId", "ProductId" },
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_ProductPackagingLines_Active_Product_Packaging",
                table: "ProductPackagingLines",
                columns: new[] { "ProductId", "ProductPackagingId" },
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_ProductPackagingLines_Active_UpdatedAt",
                table: "ProductPackagingLines",
                column: "UpdatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_ProductPackagingLines_CreatedAt",
                table: "ProductPackagingLines",
                column: "CreatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_ProductPackagingLines_IsDeleted",
                table: "ProductPackagingLines",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_ProductPackagingLines_UOMId",
                table: "ProductPackagingLines",
                column: "UOMId");

            migrationBuilder.CreateIndex(
                name: "IX_ProductPackagingLines_UpdatedAt",
                table: "ProductPackagingLines",
                column: "UpdatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_ProductPackagings_Active_CreatedAt",
                table: "ProductPackagings",
                column: "CreatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_ProductPackagings_Active_Product_GTIN",
                table: "ProductPackagings",
                columns: new[] { "ProductId", "GTIN" },
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_ProductPackagings_Active_Product_UOM",
                table: "ProductPackagings",
                columns: new[] { "ProductId", "UOMId" },
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_ProductPackagings_Active_UpdatedAt",
                table: "ProductPackagings",
                column: "UpdatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_ProductPackagings_CreatedAt",
                table: "ProductPackagings",
                column: "CreatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_ProductPackagings_IsDeleted",
                table: "ProductPackagings",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_ProductPackagings_UOMId",
                table: "ProductPackagings",
                column: "UOMId");

            migrationBuilder.CreateIndex(
                name: "IX_ProductPackagings_UpdatedAt",
                table: "ProductPackagings",
                column: "UpdatedAt");

            migrationBuilder.CreateIndex(
                name: "UX_ProductPackagings_Active_GTIN",
                table: "ProductPackagings",
                column: "GTIN",
                unique: true,
                filter: "IsDeleted = 0 AND GTIN IS NOT NULL")
                .Annotation("SqlServer:Include", new[] { "ProductId" });

            migrationBuilder.CreateIndex(
                name: "IX_Products_Active_CanBePurchased_Reference",
                table: "Products",
                columns: new[] { "CanBePurchased", "Reference" },
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_Products_Active_CanBeSold_Reference",
                table: "Products",
                columns: new[] { "CanBeSold", "Reference" },
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_Products_Active_CreatedAt",
                table: "Products",
                column: "CreatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_Products_Active_EggDefect",
                table: "Products",
                columns: new[] { "EggDefectId", "Id" },
                filter: "IsDeleted = 0")
                .Annotation("SqlServer:Include", new[] { "UOMId", "ProductTypeId", "OperationalUOMId" });

            migrationBuilder.CreateIndex(
                name: "IX_Products_Active_EggGrade",
                table: "Products",
                columns: new[] { "EggGradeId", "Id" },
                filter: "IsDeleted = 0 AND EggGradeId IS NOT NULL")
                .Annotation("SqlServer:Include", new[] { "Reference", "ProductTypeId", "UOMId" });

            migrationBuilder.CreateIndex(
                name: "IX_Products_Active_EggProductionSystem",
                table: "Products",
                columns: new[] { "EggProductionSystemId", "Id" },
                filter: "IsDeleted = 0 AND EggProductionSystemId IS NOT NULL")
                .Annotation("SqlServer:Include", new[] { "Reference", "ProductTypeId", "UOMId" });

            migrationBuilder.CreateIndex(
                name: "IX_Products_Active_GTIN",
                table: "Products",
                column: "GTIN",
                filter: "IsDeleted = 0 AND GTIN IS NOT NULL");

            migrationBuilder.CreateIndex(
                name: "IX_Products_Active_IsActive_Reference",
                table: "Products",
                columns: new[] { "IsActive", "Reference" },
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_Products_Active_OperationalUOM",
                table: "Products",
                columns: new[] { "OperationalUOMId", "Id" },
                filter: "IsDeleted = 0")
                .Annotation("SqlServer:Include", new[] { "UOMId", "ProductTypeId", "EggDefectId" });

            migrationBuilder.CreateIndex(
                name: "IX_Products_Active_ProductType",
                table: "Products",
                columns: new[] { "ProductTypeId", "Id" },
                filter: "IsDeleted = 0")
                .Annotation("SqlServer:Include", new[] { "UOMId", "EggDefectId", "OperationalUOMId" });

            migrationBuilder.CreateIndex(
                name: "IX_Products_Active_ProductType_IsActive_Reference",
                table: "Products",
                columns: new[] { "ProductTypeId", "IsActive", "Reference" },
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_Products_Active_StockTrackingType",
                table: "Products",
                columns: new[] { "StockTrackingTypeId", "Id" },
                filter: "IsDeleted = 0 AND StockTrackingTypeId IS NOT NULL")
                .Annotation("SqlServer:Include", new[] { "Reference", "ProductTypeId", "UOMId" });

            migrationBuilder.CreateIndex(
                name: "IX_Products_Active_UOM",
                table: "Products",
                columns: new[] { "UOMId", "Id" },
                filter: "IsDeleted = 0 AND UOMId IS NOT NULL")
                .Annotation("SqlServer:Include", new[] { "Reference", "ProductTypeId" });

            migrationBuilder.CreateIndex(
                name: "IX_Products_Active_UpdatedAt",
                table: "Products",
                column: "UpdatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_Products_CreatedAt",
                table: "Products",
                column: "CreatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_Products_DefaultPurchaseUOMId",
                table: "Products",
                column: "DefaultPurchaseUOMId");

            migrationBuilder.CreateIndex(
                name: "IX_Products_DefaultSalesUOMId",
                table: "Products",
                column: "DefaultSalesUOMId");

            migrationBuilder.CreateIndex(
                name: "IX_Products_EggSizeId",
                table: "Products",
                column: "EggSizeId");

            migrationBuilder.CreateIndex(
                name: "IX_Products_IsDeleted",
                table: "Products",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_Products_PackagingMaterialTypeId",
                table: "Products",
                column: "PackagingMaterialTypeId");

            migrationBuilder.CreateIndex(
                name: "IX_Products_UpdatedAt",
                table: "Products",
                column: "UpdatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_ProductSuppliers_Active_CreatedAt",
                table: "ProductSuppliers",
                column: "CreatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_ProductSuppliers_Active_Product_Supplier",
                table: "ProductSuppliers",
                columns: new[] { "ProductId", "SupplierId" },
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_ProductSuppliers_Active_Supplier_Reference",
                table: "ProductSuppliers",
                columns: new[] { "SupplierId", "SupplierReference" },
                filter: "IsDeleted = 0")
                .Annotation("SqlServer:Include", new[] { "ProductId" });

            migrationBuilder.CreateIndex(
                name: "IX_ProductSuppliers_Active_UpdatedAt",
                table: "ProductSuppliers",
                column: "UpdatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_ProductSuppliers_CreatedAt",
                table: "ProductSuppliers",
                column: "CreatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_ProductSuppliers_GTIN",
                table: "ProductSuppliers",
                column: "GTIN",
                unique: true,
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_ProductSuppliers_IsDeleted",
                table: "ProductSuppliers",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_ProductSuppliers_UpdatedAt",
                table: "ProductSuppliers",
                column: "UpdatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_ProductTypes_Active_CreatedAt",
                table: "ProductTypes",
                column: "CreatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_ProductTypes_Active_UpdatedAt",
                table: "ProductTypes",
                column: "UpdatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_ProductTypes_CreatedAt",
                table: "ProductTypes",
                column: "CreatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_ProductTypes_IsDeleted",
                table: "ProductTypes",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_ProductTypes_LotTypeId",
                table: "ProductTypes",
                column: "LotTypeId");

            migrationBuilder.CreateIndex(
                name: "IX_ProductTypes_UpdatedAt",
                table: "ProductTypes",
                column: "UpdatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_ProductUoms_Active_CreatedAt",
                table: "ProductUoms",
                column: "CreatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_ProductUoms_Active_UOM_Product",
                table: "ProductUoms",
                columns: new[] { "UOMId", "ProductId" },
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_ProductUoms_Active_UpdatedAt",
                table: "ProductUoms",
                column: "UpdatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_ProductUoms_CreatedAt",
                table: "ProductUoms",
                column: "CreatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_ProductUoms_IsDeleted",
                table: "ProductUoms",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_ProductUoms_UpdatedAt",
                table: "ProductUoms",
                column: "UpdatedAt");

            migrationBuilder.CreateIndex(
                name: "UX_ProductUoms_Active_Product_UOM",
                table: "ProductUoms",
                columns: new[] { "ProductId", "UOMId" },
                unique: true,
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_RolePermissions_Active_CreatedAt",
                table: "RolePermissions",
                column: "CreatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_RolePermissions_Active_PermissionCode_Role",
                table: "RolePermissions",
                columns: new[] { "PermissionCode", "RoleId" },
                filter: "IsDeleted = 0 AND PermissionCode IS NOT NULL");

            migrationBuilder.CreateIndex(
                name: "IX_RolePermissions_Active_UpdatedAt",
                table: "RolePermissions",
                column: "UpdatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_RolePermissions_CreatedAt",
                table: "RolePermissions",
                column: "CreatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_RolePermissions_IsDeleted",
                table: "RolePermissions",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_RolePermissions_RoleId_PermissionCode",
                table: "RolePermissions",
                columns: new[] { "RoleId", "PermissionCode" },
                unique: true,
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_RolePermissions_UpdatedAt",
                table: "RolePermissions",
                column: "UpdatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_Roles_Active_CreatedAt",
                table: "Roles",
                column: "CreatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_Roles_Active_UpdatedAt",
                table: "Roles",
                column: "UpdatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_Roles_CreatedAt",
                table: "Roles",
                column: "CreatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_Roles_IsDeleted",
                table: "Roles",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_Roles_UpdatedAt",
                table: "Roles",
                column: "UpdatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_SequenceCounters_Active_CreatedAt",
                table: "SequenceCounters",
                column: "CreatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_SequenceCounters_Active_UpdatedAt",
                table: "SequenceCounters",
                column: "UpdatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_SequenceCounters_CreatedAt",
                table: "SequenceCounters",
                column: "CreatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_SequenceCounters_DestinationLocation_ScopeType",
                table: "SequenceCounters",
                columns: new[] { "DestinationLocationId", "SequenceScopeTypeCode" },
                filter: "DestinationLocationId IS NOT NULL");

            migrationBuilder.CreateIndex(
                name: "IX_SequenceCounters_IsDeleted",
                table: "SequenceCounters",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_SequenceCounters_PackingCenter_ScopeType",
                table: "SequenceCounters",
                columns: new[] { "PackingCenterLocationId", "SequenceScopeTypeCode" },
                filter: "PackingCenterLocationId IS NOT NULL");

            migrationBuilder.CreateIndex(
                name: "IX_SequenceCounters_ScopeKeyHash",
                table: "SequenceCounters",
                column: "ScopeKeyHash",
                unique: true,
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_SequenceCounters_Series_ScopeType",
                table: "SequenceCounters",
                columns: new[] { "SeriesId", "SequenceScopeTypeCode" });

            migrationBuilder.CreateIndex(
                name: "IX_SequenceCounters_UpdatedAt",
                table: "SequenceCounters",
                column: "UpdatedAt");

            migrationBuilder.CreateIndex(
                name: "UX_SequenceCounters_ScopeType_ScopeKeyHash",
                table: "SequenceCounters",
                columns: new[] { "SequenceScopeTypeCode", "ScopeKeyHash" },
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_Series_Active_CreatedAt",
                table: "Series",
                column: "CreatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_Series_Active_UpdatedAt",
                table: "Series",
                column: "UpdatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_Series_CreatedAt",
                table: "Series",
                column: "CreatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_Series_IsDeleted",
                table: "Series",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_Series_UpdatedAt",
                table: "Series",
                column: "UpdatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_StockTrackingTypes_Active_CreatedAt",
                table: "StockTrackingTypes",
                column: "CreatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_StockTrackingTypes_Active_UpdatedAt",
                table: "StockTrackingTypes",
                column: "UpdatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_StockTrackingTypes_CreatedAt",
                table: "StockTrackingTypes",
                column: "CreatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_StockTrackingTypes_IsDeleted",
                table: "StockTrackingTypes",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_StockTrackingTypes_UpdatedAt",
                table: "StockTrackingTypes",
                column: "UpdatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_SupplierProductTypes_Active_CreatedAt",
                table: "SupplierProductTypes",
                column: "CreatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_SupplierProductTypes_Active_UpdatedAt",
                table: "SupplierProductTypes",
                column: "UpdatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_SupplierProductTypes_CreatedAt",
                table: "SupplierProductTypes",
                column: "CreatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_SupplierProductTypes_IsDeleted",
                table: "SupplierProductTypes",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_SupplierProductTypes_ProductTypeId",
                table: "SupplierProductTypes",
                column: "ProductTypeId");

            migrationBuilder.CreateIndex(
                name: "IX_SupplierProductTypes_SupplierId",
                table: "SupplierProductTypes",
                column: "SupplierId");

            migrationBuilder.CreateIndex(
                name: "IX_SupplierProductTypes_UpdatedAt",
                table: "SupplierProductTypes",
                column: "UpdatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_Suppliers_Active_CreatedAt",
                table: "Suppliers",
                column: "CreatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_Suppliers_Active_Name",
                table: "Suppliers",
                column: "Name",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_Suppliers_Active_UpdatedAt",
                table: "Suppliers",
                column: "UpdatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_Suppliers_Active_VatNumber",
                table: "Suppliers",
                column: "VatNumber",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_Suppliers_CountryId",
                table: "Suppliers",
                column: "CountryId");

            migrationBuilder.CreateIndex(
                name: "IX_Suppliers_CreatedAt",
                table: "Suppliers",
                column: "CreatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_Suppliers_IsDeleted",
                table: "Suppliers",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_Suppliers_UpdatedAt",
                table: "Suppliers",
                column: "UpdatedAt");

            migrationBuilder.CreateIndex(
                name: "UX_Suppliers_Active_Code",
                table: "Suppliers",
                column: "Code",
                unique: true,
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_TerminalDocumentTemplateRules_Active_CreatedAt",
                table: "TerminalDocumentTemplateRules",
                column: "CreatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_TerminalDocumentTemplateRules_Active_Terminal_DocumentType",
                table: "TerminalDocumentTemplateRules",
                columns: new[] { "TerminalId", "DocumentTypeId" },
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_TerminalDocumentTemplateRules_Active_UpdatedAt",
                table: "TerminalDocumentTemplateRules",
                column: "UpdatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_TerminalDocumentTemplateRules_CreatedAt",
                table: "TerminalDocumentTemplateRules",
                column: "CreatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_TerminalDocumentTemplateRules_DocumentTypeId",
                table: "TerminalDocumentTemplateRules",
                column: "DocumentTypeId");

            migrationBuilder.CreateIndex(
                name: "IX_TerminalDocumentTemplateRules_IsDeleted",
                table: "TerminalDocumentTemplateRules",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_TerminalDocumentTemplateRules_PrinterTerminalId",
                table: "TerminalDocumentTemplateRules",
                column: "PrinterTerminalId");

            migrationBuilder.CreateIndex(
                name: "IX_TerminalDocumentTemplateRules_UpdatedAt",
                table: "TerminalDocumentTemplateRules",
                column: "UpdatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_TerminalPrinters_Active_CreatedAt",
                table: "TerminalPrinters",
                column: "CreatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_TerminalPrinters_Active_Terminal_Name",
                table: "TerminalPrinters",
                columns: new[] { "TerminalId", "Name" },
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_TerminalPrinters_Active_UpdatedAt",
                table: "TerminalPrinters",
                column: "UpdatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_TerminalPrinters_CreatedAt",
                table: "TerminalPrinters",
                column: "CreatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_TerminalPrinters_IsDeleted",
                table: "TerminalPrinters",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_TerminalPrinters_UpdatedAt",
                table: "TerminalPrinters",
                column: "UpdatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_TerminalQuickLocations_Active_CreatedAt",
                table: "TerminalQuickLocations",
                column: "CreatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_TerminalQuickLocations_Active_UpdatedAt",
                table: "TerminalQuickLocations",
                column: "UpdatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_TerminalQuickLocations_CreatedAt",
                table: "TerminalQuickLocations",
                column: "CreatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_TerminalQuickLocations_IsDeleted",
                table: "TerminalQuickLocations",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_TerminalQuickLocations_LocationId",
                table: "TerminalQuickLocations",
                column: "LocationId");

            migrationBuilder.CreateIndex(
                name: "IX_TerminalQuickLocations_UpdatedAt",
                table: "TerminalQuickLocations",
                column: "UpdatedAt");

            migrationBuilder.CreateIndex(
                name: "UX_TerminalQuickLocations_Active_Terminal_Location",
                table: "TerminalQuickLocations",
                columns: new[] { "TerminalId", "LocationId" },
                unique: true,
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_Terminals_Active_CreatedAt",
                table: "Terminals",
                column: "CreatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_Terminals_Active_EggGrader_Type",
                table: "Terminals",
                columns: new[] { "EggGraderId", "TerminalTypeId" },
                filter: "IsDeleted = 0 AND EggGraderId IS NOT NULL");

            migrationBuilder.CreateIndex(
                name: "IX_Terminals_Active_Location_Type",
                table: "Terminals",
                columns: new[] { "LocationId", "TerminalTypeId" },
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_Terminals_Active_Template_Type",
                table: "Terminals",
                columns: new[] { "TerminalTemplateId", "TerminalTypeId" },
                filter: "IsDeleted = 0 AND TerminalTemplateId IS NOT NULL");

            migrationBuilder.CreateIndex(
                name: "IX_Terminals_Active_UpdatedAt",
                table: "Terminals",
                column: "UpdatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_Terminals_ComponentLocationId",
                table: "Terminals",
                column: "ComponentLocationId");

            migrationBuilder.CreateIndex(
                name: "IX_Terminals_CreatedAt",
                table: "Terminals",
                column: "CreatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_Terminals_DocumentPrinterTerminalId",
                table: "Terminals",
                column: "DocumentPrinterTerminalId");

            migrationBuilder.CreateIndex(
                name: "IX_Terminals_ExpPalletLabelPrinterTerminalId",
                table: "Terminals",
                column: "ExpPalletLabelPrinterTerminalId");

            migrationBuilder.CreateIndex(
                name: "IX_Terminals_FinishedProductLocationId",
                table: "Terminals",
                column: "FinishedProductLocationId");

            migrationBuilder.CreateIndex(
                name: "IX_Terminals_IsDeleted",
                table: "Terminals",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_Terminals_PackagingLabelPrinterTerminalId",
                table: "Terminals",
                column: "PackagingLabelPrinterTerminalId");

            migrationBuilder.CreateIndex(
                name: "IX_Terminals_PalletLabelPrinterTerminalId",
                table: "Terminals",
                column: "PalletLabelPrinterTerminalId");

            migrationBuilder.CreateIndex(
                name: "IX_Terminals_SeriesId",
                table: "Terminals",
                column: "SeriesId");

            migrationBuilder.CreateIndex(
                name: "IX_Terminals_TerminalTypeId",
                table: "Terminals",
                column: "TerminalTypeId");

            migrationBuilder.CreateIndex(
                name: "IX_Terminals_UpdatedAt",
                table: "Terminals",
                column: "UpdatedAt");

            migrationBuilder.CreateIndex(
                name: "UX_Terminals_Active_Code",
                table: "Terminals",
                column: "Code",
                unique: true,
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_TerminalScreens_Active_CreatedAt",
                table: "TerminalScreens",
                column: "CreatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_TerminalScreens_Active_UpdatedAt",
                table: "TerminalScreens",
                column: "UpdatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_TerminalScreens_CreatedAt",
                table: "TerminalScreens",
                column: "CreatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_TerminalScreens_IsDeleted",
                table: "TerminalScreens",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_TerminalScreens_UpdatedAt",
                table: "TerminalScreens",
                column: "UpdatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_TerminalStates_Active_CreatedAt",
                table: "TerminalStates",
                column: "CreatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_TerminalStates_Active_UpdatedAt",
                table: "TerminalStates",
                column: "UpdatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_TerminalStates_CreatedAt",
                table: "TerminalStates",
                column: "CreatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_TerminalStates_IsDeleted",
                table: "TerminalStates",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_TerminalStates_TerminalScreenId",
                table: "TerminalStates",
                column: "TerminalScreenId");

            migrationBuilder.CreateIndex(
                name: "IX_TerminalStates_UpdatedAt",
                table: "TerminalStates",
                column: "UpdatedAt");

            migrationBuilder.CreateIndex(
                name: "UX_TerminalStates_Active_Terminal_Screen",
                table: "TerminalStates",
                columns: new[] { "TerminalId", "TerminalScreenId" },
                unique: true,
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_TerminalTemplates_Active_CreatedAt",
                table: "TerminalTemplates",
                column: "CreatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_TerminalTemplates_Active_UpdatedAt",
                table: "TerminalTemplates",
                column: "UpdatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_TerminalTemplates_CreatedAt",
                table: "TerminalTemplates",
                column: "CreatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_TerminalTemplates_IsDeleted",
                table: "TerminalTemplates",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_TerminalTemplates_UpdatedAt",
                table: "TerminalTemplates",
                column: "UpdatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_TerminalTemplateScreens_Active_CreatedAt",
                table: "TerminalTemplateScreens",
                column: "CreatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_TerminalTemplateScreens_Active_UpdatedAt",
                table: "TerminalTemplateScreens",
                column: "UpdatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_TerminalTemplateScreens_CreatedAt",
                table: "TerminalTemplateScreens",
                column: "CreatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_TerminalTemplateScreens_IsDeleted",
                table: "TerminalTemplateScreens",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_TerminalTemplateScreens_TerminalScreenId",
                table: "TerminalTemplateScreens",
                column: "TerminalScreenId");

            migrationBuilder.CreateIndex(
                name: "IX_TerminalTemplateScreens_TerminalTemplateId",
                table: "TerminalTemplateScreens",
                column: "TerminalTemplateId");

            migrationBuilder.CreateIndex(
                name: "IX_TerminalTemplateScreens_UpdatedAt",
                table: "TerminalTemplateScreens",
                column: "UpdatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_TerminalTypes_Active_CreatedAt",
                table: "TerminalTypes",
                column: "CreatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_TerminalTypes_Active_UpdatedAt",
                table: "TerminalTypes",
                column: "UpdatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_TerminalTypes_Code",
                table: "TerminalTypes",
                column: "Code",
                unique: true,
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_TerminalTypes_CreatedAt",
                table: "TerminalTypes",
                column: "CreatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_TerminalTypes_IsDeleted",
                table: "TerminalTypes",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_TerminalTypes_UpdatedAt",
                table: "TerminalTypes",
                column: "UpdatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_TradeLots_Active_CreatedAt",
                table: "TradeLots",
                column: "CreatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_TradeLots_Active_UpdatedAt",
                table: "TradeLots",
                column: "UpdatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_TradeLots_CreatedAt",
                table: "TradeLots",
                column: "CreatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_TradeLots_IsDeleted",
                table: "TradeLots",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_TradeLots_UpdatedAt",
                table: "TradeLots",
                column: "UpdatedAt");

            migrationBuilder.CreateIndex(
                name: "UX_TradeLots_Active_Code",
                table: "TradeLots",
                column: "Code",
                unique: true,
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_UOM_Active_CreatedAt",
                table: "UOM",
                column: "CreatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_UOM_Active_UpdatedAt",
                table: "UOM",
                column: "UpdatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_UOM_BaseUomId",
                table: "UOM",
                column: "BaseUomId");

            migrationBuilder.CreateIndex(
                name: "IX_UOM_CategoryId",
                table: "UOM",
                column: "CategoryId");

            migrationBuilder.CreateIndex(
                name: "IX_UOM_CreatedAt",
                table: "UOM",
                column: "CreatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_UOM_IsDeleted",
                table: "UOM",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_UOM_UpdatedAt",
                table: "UOM",
                column: "UpdatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_UOMCategory_Active_CreatedAt",
                table: "UOMCategory",
                column: "CreatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_UOMCategory_Active_UpdatedAt",
                table: "UOMCategory",
                column: "UpdatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_UOMCategory_CreatedAt",
                table: "UOMCategory",
                column: "CreatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_UOMCategory_IsDeleted",
                table: "UOMCategory",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_UOMCategory_UpdatedAt",
                table: "UOMCategory",
                column: "UpdatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_UserRoles_Active_CreatedAt",
                table: "UserRoles",
                column: "CreatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_UserRoles_Active_Role_User",
                table: "UserRoles",
                columns: new[] { "RoleId", "UserId" },
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_UserRoles_Active_UpdatedAt",
                table: "UserRoles",
                column: "UpdatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_UserRoles_CreatedAt",
                table: "UserRoles",
                column: "CreatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_UserRoles_IsDeleted",
                table: "UserRoles",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_UserRoles_UpdatedAt",
                table: "UserRoles",
                column: "UpdatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_UserRoles_UserId_RoleId",
                table: "UserRoles",
                columns: new[] { "UserId", "RoleId" },
                unique: true,
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_Users_Active_CreatedAt",
                table: "Users",
                column: "CreatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_Users_Active_UpdatedAt",
                table: "Users",
                column: "UpdatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_Users_CreatedAt",
                table: "Users",
                column: "CreatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_Users_IsDeleted",
                table: "Users",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_Users_PinCode",
                table: "Users",
                column: "PinCode",
                unique: true,
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_Users_UpdatedAt",
                table: "Users",
                column: "UpdatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_Vehicles_Active_CreatedAt",
                table: "Vehicles",
                column: "CreatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_Vehicles_Active_LicensePlate_Id",
                table: "Vehicles",
                columns: new[] { "LicensePlate", "Id" },
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_Vehicles_Active_UpdatedAt",
                table: "Vehicles",
                column: "UpdatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_Vehicles_CreatedAt",
                table: "Vehicles",
                column: "CreatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_Vehicles_IsDeleted",
                table: "Vehicles",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_Vehicles_LicensePlate",
                table: "Vehicles",
                column: "LicensePlate",
                unique: true,
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_Vehicles_UpdatedAt",
                table: "Vehicles",
                column: "UpdatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_VersionInfos_Active_CreatedAt",
                table: "VersionInfos",
                column: "CreatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_VersionInfos_Active_UpdatedAt",
                table: "VersionInfos",
                column: "UpdatedAt",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_VersionInfos_CreatedAt",
                table: "VersionInfos",
                column: "CreatedAt");

            migrationBuilder.CreateIndex(
                name: "IX_VersionInfos_IsDeleted",
                table: "VersionInfos",
                column: "IsDeleted");

            migrationBuilder.CreateIndex(
                name: "IX_VersionInfos_UpdatedAt",
                table: "VersionInfos",
                column: "UpdatedAt");

            migrationBuilder.AddForeignKey(
                name: "FK_DocumentLineAllocations_DocumentLines_DocumentLineId",
                table: "DocumentLineAllocations",
                column: "DocumentLineId",
                principalTable: "DocumentLines",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);

            migrationBuilder.AddForeignKey(
                name: "FK_DocumentLineAllocations_Documents_DocumentId",
                table: "DocumentLineAllocations",
                column: "DocumentId",
                principalTable: "Documents",
                principalColumn: "Id");

            migrationBuilder.AddForeignKey(
                name: "FK_DocumentLineAllocations_Locations_DestinationLocationId",
                table: "DocumentLineAllocations",
                column: "DestinationLocationId",
                principalTable: "Locations",
                principalColumn: "Id");

            migrationBuilder.AddForeignKey(
                name: "FK_DocumentLineAllocations_Locations_OriginLocationId",
                table: "DocumentLineAllocations",
                column: "OriginLocationId",
                principalTable: "Locations",
                principalColumn: "Id");

            migrationBuilder.AddForeignKey(
                name: "FK_DocumentLineAllocations_Lots_LotId",
                table: "DocumentLineAllocations",
                column: "LotId",
                principalTable: "Lots",
                principalColumn: "Id");

            migrationBuilder.AddForeignKey(
                name: "FK_DocumentLineAllocations_Lots_OutputLotId",
                table: "DocumentLineAllocations",
                column: "OutputLotId",
                principalTable: "Lots",
                principalColumn: "Id");

            migrationBuilder.AddForeignKey(
                name: "FK_DocumentLineAllocations_ProductionBatches_ProductionBatchId",
                table: "DocumentLineAllocations",
                column: "ProductionBatchId",
                principalTable: "ProductionBatches",
                principalColumn: "Id");

            migrationBuilder.AddForeignKey(
                name: "FK_DocumentLines_Documents_DocumentId",
                table: "DocumentLines",
                column: "DocumentId",
                principalTable: "Documents",
                principalColumn: "Id");

            migrationBuilder.AddForeignKey(
                name: "FK_DocumentLines_Documents_OriginDocumentId",
                table: "DocumentLines",
                column: "OriginDocumentId",
                principalTable: "Documents",
                principalColumn: "Id");

            migrationBuilder.AddForeignKey(
                name: "FK_DocumentProductionBatches_Documents_DocumentId",
                table: "DocumentProductionBatches",
                column: "DocumentId",
                principalTable: "Documents",
                principalColumn: "Id");

            migrationBuilder.AddForeignKey(
                name: "FK_DocumentProductionBatches_ProductionBatches_ProductionBatchId",
                table: "DocumentProductionBatches",
                column: "ProductionBatchId",
                principalTable: "ProductionBatches",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);

            migrationBuilder.AddForeignKey(
                name: "FK_Documents_EggGraders_EggGraderId",
                table: "Documents",
                column: "EggGraderId",
                principalTable: "EggGraders",
                principalColumn: "Id");

            migrationBuilder.AddForeignKey(
                name: "FK_Documents_Locations_DestinationLocationId",
                table: "Documents",
                column: "DestinationLocationId",
                principalTable: "Locations",
                principalColumn: "Id");

            migrationBuilder.AddForeignKey(
                name: "FK_Documents_Locations_OriginLocationId",
                table: "Documents",
                column: "OriginLocationId",
                principalTable: "Locations",
                principalColumn: "Id");

            migrationBuilder.AddForeignKey(
                name: "FK_Documents_Lots_ProductionLotId",
                table: "Documents",
                column: "ProductionLotId",
                principalTable: "Lots",
                principalColumn: "Id");

            migrationBuilder.AddForeignKey(
                name: "FK_Documents_ProductionBatches_ProductionBatchId",
                table: "Documents",
                column: "ProductionBatchId",
                principalTable: "ProductionBatches",
                principalColumn: "Id");

            migrationBuilder.AddForeignKey(
                name: "FK_EggGraderEquipmentConsumables_EggGraderEquipments_EggGraderEquipmentId",
                table: "EggGraderEquipmentConsumables",
                column: "EggGraderEquipmentId",
                principalTable: "EggGraderEquipments",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);

            migrationBuilder.AddForeignKey(
                name: "FK_EggGraderEquipments_EggGraders_EggGraderId",
                table: "EggGraderEquipments",
                column: "EggGraderId",
                principalTable: "EggGraders",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);

            migrationBuilder.AddForeignKey(
                name: "FK_EggGraderLayingHouses_EggGraders_EggGraderId",
                table: "EggGraderLayingHouses",
                column: "EggGraderId",
                principalTable: "EggGraders",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);

            migrationBuilder.AddForeignKey(
                name: "FK_EggGraderLayingHouses_Locations_LocationId",
                table: "EggGraderLayingHouses",
                column: "LocationId",
                principalTable: "Locations",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);

            migrationBuilder.AddForeignKey(
                name: "FK_EggGraderProductionSystemMappings_EggGraders_EggGraderId",
                table: "EggGraderProductionSystemMappings",
                column: "EggGraderId",
                principalTable: "EggGraders",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);

            migrationBuilder.AddForeignKey(
                name: "FK_EggGraderProductMappings_EggGraderProducts_EggGraderProductId",
                table: "EggGraderProductMappings",
                column: "EggGraderProductId",
                principalTable: "EggGraderProducts",
                principalColumn: "Id");

            migrationBuilder.AddForeignKey(
                name: "FK_EggGraderProductMappings_EggGraders_EggGraderId",
                table: "EggGraderProductMappings",
                column: "EggGraderId",
                principalTable: "EggGraders",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);

            migrationBuilder.AddForeignKey(
                name: "FK_EggGraderProducts_EggGraders_EggGraderId",
                table: "EggGraderProducts",
                column: "EggGraderId",
                principalTable: "EggGraders",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);

            migrationBuilder.AddForeignKey(
                name: "FK_EggGraders_Locations_PackingCenterLocationId",
                table: "EggGraders",
                column: "PackingCenterLocationId",
                principalTable: "Locations",
                principalColumn: "Id");

            InsertSeedRows(migrationBuilder);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropForeignKey(
                name: "FK_Locations_Countries_CountryId",
                table: "Locations");

            migrationBuilder.DropForeignKey(
                name: "FK_Suppliers_Countries_CountryId",
                table: "Suppliers");

            migrationBuilder.DropForeignKey(
                name: "FK_EggGraders_Locations_PackingCenterLocationId",
                table: "EggGraders");

            migrationBuilder.DropTable(
                name: "Addresses");

            migrationBuilder.DropTable(
                name: "BackofficeWorkstations");

            migrationBuilder.DropTable(
                name: "BOMLines");

            migrationBuilder.DropTable(
                name: "Company");

            migrationBuilder.DropTable(
                name: "DocumentLineAllocations");

            migrationBuilder.DropTable(
                name: "DocumentProductionBatches");

            migrationBuilder.DropTable(
                name: "DocumentStatusChanges");

            migrationBuilder.DropTable(
                name: "DocumentTypeDocumentStatusMappings");

            migrationBuilder.DropTable(
                name: "EggGraderEquipmentConsumables");

            migrationBuilder.DropTable(
                name: "EggGraderLayingHouses");

            migrationBuilder.DropTable(
                name: "EggGraderProductionSystemMappings");

            migrationBuilder.DropTable(
                name: "EggGraderProductMappings");

            migrationBuilder.DropTable(
                name: "HandlingUnitProducts");

            migrationBuilder.DropTable(
                name: "PackagingMaterialAllocations");

            migrationBuilder.DropTable(
                name: "PackSpecMaterials");

            migrationBuilder.DropTable(
                name: "PackSpecOperationTypes");

            migrationBuilder.DropTable(
                name: "PackSpecProducts");

            migrationBuilder.DropTable(
                name: "PackSpecWarehouses");

            migrationBuilder.DropTable(
                name: "ProductEggSizeMappings");

            migrationBuilder.DropTable(
                name: "ProductHandlingUnitTypeMapping");

            migrationBuilder.DropTable(
                name: "ProductionRunBoxes");

            migrationBuilder.DropTable(
                name: "ProductionRunProductionOrders");

            migrationBuilder.DropTable(
                name: "ProductionRunSupplyBatches");

            migrationBuilder.DropTable(
                name: "ProductLocationStockSettings");

            migrationBuilder.DropTable(
                name: "ProductPackagingLines");

            migrationBuilder.DropTable(
                name: "ProductSuppliers");

            migrationBuilder.DropTable(
                name: "ProductUoms");

            migrationBuilder.DropTable(
                name: "RolePermissions");

            migrationBuilder.DropTable(
                name: "SequenceCounters");

            migrationBuilder.DropTable(
                name: "SupplierProductTypes");

            migrationBuilder.DropTable(
                name: "TerminalDocumentTemplateRules");

            migrationBuilder.DropTable(
                name: "TerminalPrinters");

            migrationBuilder.DropTable(
                name: "TerminalQuickLocations");

            migrationBuilder.DropTable(
                name: "TerminalStates");

            migrationBuilder.DropTable(
                name: "TerminalTemplateScreens");

            migrationBuilder.DropTable(
                name: "UserRoles");

            migrationBuilder.DropTable(
                name: "VersionInfos");

            migrationBuilder.DropTable(
                name: "DocumentLines");

            migrationBuilder.DropTable(
                name: "EggGraderEquipments");

            migrationBuilder.DropTable(
                name: "EggGraderProducts");

            migrationBuilder.DropTable(
                name: "HandlingUnits");

            migrationBuilder.DropTable(
                name: "PackSpecLevels");

            migrationBuilder.DropTable(
                name: "ProductionRunProductBatches");

            migrationBuilder.DropTable(
                name: "ProductionRunSupplies");

            migrationBuilder.DropTable(
                name: "Terminals");

            migrationBuilder.DropTable(
                name: "TerminalScreens");

            migrationBuilder.DropTable(
                name: "Roles");

            migrationBuilder.DropTable(
                name: "PackSpecs");

            migrationBuilder.DropTable(
                name: "ProductionRunProducts");

            migrationBuilder.DropTable(
                name: "ProductionRunSupplyStatuses");

            migrationBuilder.DropTable(
                name: "TerminalTemplates");

            migrationBuilder.DropTable(
                name: "TerminalTypes");

            migrationBuilder.DropTable(
                name: "HandlingUnitTypes");

            migrationBuilder.DropTable(
                name: "Documents");

            migrationBuilder.DropTable(
                name: "ProductionStates");

            migrationBuilder.DropTable(
                name: "BOMs");

            migrationBuilder.DropTable(
                name: "Carriers");

            migrationBuilder.DropTable(
                name: "CustomerAddresses");

            migrationBuilder.DropTable(
                name: "DocumentStatuses");

            migrationBuilder.DropTable(
                name: "DocumentTypes");

            migrationBuilder.DropTable(
                name: "Drivers");

            migrationBuilder.DropTable(
                name: "Lots");

            migrationBuilder.DropTable(
                name: "ProductPackagings");

            migrationBuilder.DropTable(
                name: "Customers");

            migrationBuilder.DropTable(
                name: "Employees");

            migrationBuilder.DropTable(
                name: "Vehicles");

            migrationBuilder.DropTable(
                name: "ProductionBatches");

            migrationBuilder.DropTable(
                name: "TradeLots");

            migrationBuilder.DropTable(
                name: "Products");

            migrationBuilder.DropTable(
                name: "Users");

            migrationBuilder.DropTable(
                name: "ProductionRuns");

            migrationBuilder.DropTable(
                name: "Series");

            migrationBuilder.DropTable(
                name: "EggDefects");

            migrationBuilder.DropTable(
                name: "EggGrades");

            migrationBuilder.DropTable(
                name: "EggSizes");

            migrationBuilder.DropTable(
                name: "PackagingMaterialTypes");

            migrationBuilder.DropTable(
                name: "ProductTypes");

            migrationBuilder.DropTable(
                name: "StockTrackingTypes");

            migrationBuilder.DropTable(
                name: "UOM");

            migrationBuilder.DropTable(
                name: "ProductionRunStatuses");

            migrationBuilder.DropTable(
                name: "LotTypes");

            migrationBuilder.DropTable(
                name: "UOMCategory");

            migrationBuilder.DropTable(
                name: "Countries");

            migrationBuilder.DropTable(
                name: "Locations");

            migrationBuilder.DropTable(
                name: "EggGraders");

            migrationBuilder.DropTable(
                name: "EggProducerSites");

            migrationBuilder.DropTable(
                name: "LocationTypes");

            migrationBuilder.DropTable(
                name: "EggGraderType");

            migrationBuilder.DropTable(
                name: "EggProductionSystems");

            migrationBuilder.DropTable(
                name: "Suppliers");
        }
    }
}
