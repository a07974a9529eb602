using Bralebex.Persistence.EFCore.DbContexts;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Bralebex.Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20260831143231_InsertLiquidEggProductType")]
    public partial class InsertLiquidEggProductType : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // ProductType.LiquidEggId and LiquidEggCode; liquid egg lots are industry egg lots.
            migrationBuilder.InsertData(
                table: "ProductTypes",
                columns: new[] { "Id", "Code", "Name", "LotTypeId", "IsComponent", "CreatedAt", "UpdatedAt", "IsDeleted" },
                columnTypes: new[] { "uniqueidentifier", "nvarchar(max)", "nvarchar(max)", "uniqueidentifier", "bit", "datetime2", "datetime2", "bit" },
                values: new object[] { new System.Guid("EB7F808E-A718-49F4-850E-C0E15661D5CF"), "liquidegg", "Ovo líquido", new System.Guid("C31E405D-0260-4AD7-9024-09DABF856B8A"), false, new System.DateTime(1, 1, 1, 0, 0, 0, 0, System.DateTimeKind.Unspecified), new System.DateTime(1, 1, 1, 0, 0, 0, 0, System.DateTimeKind.Unspecified), false });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DeleteData(
                table: "ProductTypes",
                keyColumn: "Id",
                keyColumnType: "uniqueidentifier",
                keyValue: new System.Guid("EB7F808E-A718-49F4-850E-C0E15661D5CF"));
        }
    }
}
