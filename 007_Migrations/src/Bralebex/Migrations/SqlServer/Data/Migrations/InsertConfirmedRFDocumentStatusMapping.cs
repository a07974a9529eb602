/*
 * Inserts a confirmed status into the RF document type's workflow and shifts RF's later statuses
 * down one place; Down undoes both steps. The new row is neither initial nor final and cannot be
 * edited. It moves no stock and counts only as incoming, and it can be cancelled and selected.
 */
using System;
using Bralebex.Persistence.EFCore.DbContexts;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Bralebex.Migrations.SqlServer.Data.Migrations;

/// <inheritdoc />
[DbContext(typeof(AppDbContext))]
[Migration("20261213100020_InsertConfirmedRFDocumentStatusMapping")]
public partial class InsertConfirmedRFDocumentStatusMapping : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // A confirmed RF waits for the RM that imports it (the RM origin search lists RF documents
        // in this status): it moves no stock and counts as incoming, as a confirmed EC counts as
        // outgoing. It comes between draft and finished.
        migrationBuilder.InsertData(
            table: "DocumentTypeDocumentStatusMappings",
            columns: new[] { "Id", "DocumentTypeId", "DocumentStatusId", "IsInitial", "IsFinal", "AllowEdit", "MovesStockOut", "MovesStockIn", "MovesOutgoing", "MovesIncoming", "CanBeCanceled", "CanBeSelected", "SortOrder", "CreatedAt", "UpdatedAt", "IsDeleted" },
            columnTypes: new[] { "uniqueidentifier", "uniqueidentifier", "uniqueidentifier", "bit", "bit", "bit", "bit", "bit", "bit", "bit", "bit", "bit", "int", "datetime2", "datetime2", "bit" },
            values: new object[] { new Guid("725B5EC2-428B-46AD-9400-D92E3A9D52EE"), new Guid("4764D6A9-0999-444C-848A-C75010728F35"), new Guid("BA9ABDB2-F8FB-48B9-85D6-8DF26A3C8D24"), false, false, false, false, false, false, true, true, true, 2, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), false });

        // RF's finished mapping moves from sort order 2 to 3, so the new confirmed row at 2 sits
        // between draft (1) and finished.
        migrationBuilder.UpdateData(table: "DocumentTypeDocumentStatusMappings", keyColumns: new[] { "Id" }, keyColumnTypes: new[] { "uniqueidentifier" },
            keyValues: new object[] { new Guid("CE2BBA91-D61A-4B19-B25C-7EDC026E28FD") }, columns: new[] { "SortOrder" }, columnTypes: new[] { "int" }, values: new object[] { 3 });
        // RF's cancelled mapping moves from 3 to 4 and stays last.
        migrationBuilder.UpdateData(table: "DocumentTypeDocumentStatusMappings", keyColumns: new[] { "Id" }, keyColumnTypes: new[] { "uniqueidentifier" },
            keyValues: new object[] { new Guid("C65B10E3-9384-4C7E-B9AC-7BC01B96E09D") }, columns: new[] { "SortOrder" }, columnTypes: new[] { "int" }, values: new object[] { 4 });
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // Down restores the orders in reverse: cancelled goes from 4 back to 3, then finished from
        // 3 back to 2.
        migrationBuilder.UpdateData(table: "DocumentTypeDocumentStatusMappings", keyColumns: new[] { "Id" }, keyColumnTypes: new[] { "uniqueidentifier" },
            keyValues: new object[] { new Guid("C65B10E3-9384-4C7E-B9AC-7BC01B96E09D") }, columns: new[] { "SortOrder" }, columnTypes: new[] { "int" }, values: new object[] { 3 });
        migrationBuilder.UpdateData(table: "DocumentTypeDocumentStatusMappings", keyColumns: new[] { "Id" }, keyColumnTypes: new[] { "uniqueidentifier" },
            keyValues: new object[] { new Guid("CE2BBA91-D61A-4B19-B25C-7EDC026E28FD") }, columns: new[] { "SortOrder" }, columnTypes: new[] { "int" }, values: new object[] { 2 });

        // The confirmed row is removed by its id. That returns RF to draft, finished and cancelled
        // at orders 1, 2 and 3.
        migrationBuilder.DeleteData(
            table: "DocumentTypeDocumentStatusMappings",
            keyColumn: "Id",
            keyColumnType: "uniqueidentifier",
            keyValue: new Guid("725B5EC2-428B-46AD-9400-D92E3A9D52EE"));
    }
}
