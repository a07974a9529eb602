/*
 * Schema migration that adds the eggProducerSite table, which links a customerId in owner to a
 * nodeId in orgNodes and holds a name, an optional nimo and a createdAt timestamp; Up creates the
 * table with its keys and then a unique customer–site index, and Down reverses it by dropping the
 * table.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Bralebex.Persistence.EFCore.DbContexts;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations;

/// <inheritdoc/>
[DbContext(typeof(AppDbContext))]
[Migration("20260421161937_CreateEggProducerSite")]
public class CreateEggProducerSite : Migration
{
    /// <inheritdoc/>
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        migrationBuilder.CreateTable(
            name: "eggProducerSite",
            columns: table => new
            {
                eggProducerSiteId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                customerId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                siteId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                name = table.Column<string>(type: "nvarchar(max)", maxLength: 255, nullable: false),
                nimo = table.Column<string>(type: "nvarchar(max)", maxLength: 12, nullable: true),
                createdAt = table.Column<DateTimeOffset>(type: "datetimeoffset", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_EggProducerSite", x => x.eggProducerSiteId);
                // Cascade delete means removing an owner row also removes every eggProducerSite
                // row whose customerId points to it.
                table.ForeignKey(
                    name: "FK_EggProducerSite_Customer",
                    column: x => x.customerId,
                    principalTable: "owner",
                    principalColumn: "customerId",
                    onDelete: ReferentialAction.Cascade);
                // Deleting an orgNodes row likewise cascades to the eggProducerSite rows that
                // reference it through siteId.
                table.ForeignKey(
                    name: "FK_EggProducerSite_Site",
                    column: x => x.siteId,
                    principalTable: "orgNodes",
                    principalColumn: "nodeId",
                    onDelete: ReferentialAction.Cascade);
                table.CheckConstraint("CK_EggProducerSite_UserOwned", "[customerId] IS NOT NULL");
            });

        // The unique index allows each customer–site pair only once, so inserting (C1, S1) a
        // second time fails while (C1, S2) succeeds.
        migrationBuilder.CreateIndex(
            name: "UQ_EggProducerSite_CustomerSite",
            table: "eggProducerSite",
            columns: ["customerId", "siteId"],
            unique: true);
    }

    /// <inheritdoc/>
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // Dropping the table also removes its primary key, foreign keys, check constraint and
        // index, so Down needs no separate drop steps.
        migrationBuilder.DropTable(
            name: "eggProducerSite");
    }
}
