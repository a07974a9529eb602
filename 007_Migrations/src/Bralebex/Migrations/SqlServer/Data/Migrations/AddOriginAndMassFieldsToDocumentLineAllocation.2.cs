/*
 * Adds three columns to the DocumentLineAllocations table when this migration is applied, and
 * drops the same three when it is rolled back, so Up and Down mirror each other.
 */
using System;
using Bralebex.Persistence.EFCore.DbContexts;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Bralebex.Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20260903100541_AddOriginAndMassFieldsToDocumentLineAllocation")]
    public partial class AddOriginAndMassFieldsToDocumentLineAllocation : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // decimal(18,6) keeps 12 digits before the point and 6 after, so the largest value it
            // can store is 999999999999.999999; existing rows get NULL here.
            migrationBuilder.AddColumn<decimal>(
                name: "ValueLiquidKg",
                table: "DocumentLineAllocations",
                type: "decimal(18,6)",
                nullable: true);

            // The column is non-nullable, so rows already in the table are filled with the given
            // default value as the column is added.
            migrationBuilder.AddColumn<Guid>(
                name: "ValueOriginDocumentLineId",
                table: "DocumentLineAllocations",
                type: "uniqueidentifier",
                nullable: false,
                defaultValue: new Guid("00000000-0000-0000-0000-000000000000"));

            // Same precision as the other quantity column and nullable, so existing rows stay NULL
            // until a value is written.
            migrationBuilder.AddColumn<decimal>(
                name: "ValueOriginalQuantity",
                table: "DocumentLineAllocations",
                type: "decimal(18,6)",
                nullable: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping discards any values stored in the column, so rolling back loses that data.
            migrationBuilder.DropColumn(
                name: "ValueLiquidKg",
                table: "DocumentLineAllocations");

            migrationBuilder.DropColumn(
                name: "ValueOriginDocumentLineId",
                table: "DocumentLineAllocations");

            migrationBuilder.DropColumn(
                name: "ValueOriginalQuantity",
                table: "DocumentLineAllocations");
        }
    }
}
