/*
 * EF Core migration that renames the EggGraderType table to EggGraderTypes and then seeds one
 * "sanovo" grader type row. The primary key and the EggGraders foreign key are dropped before the
 * rename and re-created afterwards under the plural names, and the two indexes are renamed to
 * match. Down reverses the rename in the same order, restoring the singular names, and then
 * deletes the seeded row by its Id.
 */
#nullable disable

using System;
using Bralebex.Persistence.EFCore.DbContexts;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20260406114746_InsertSanovoEggGraderType")]
    public partial class InsertSanovoEggGraderType : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The foreign key depends on the primary key, so it has to be dropped before the key
            // can be dropped and renamed.
            migrationBuilder.DropForeignKey(
                name: "FK_EggGraders_EggGraderType_EggGraderTypeId",
                table: "EggGraders");

            migrationBuilder.DropPrimaryKey(
                name: "PK_EggGraderType",
                table: "EggGraderType");

            // Renaming the table does not rename its constraints, so the key is dropped above and
            // re-created below under a name that matches the new table.
            migrationBuilder.RenameTable(
                name: "EggGraderType",
                newName: "EggGraderTypes");

            // The table argument already uses the new name, because the rename above has run by
            // this point.
            migrationBuilder.RenameIndex(
                name: "IX_EggGraderType_UpdatedAt",
                table: "EggGraderTypes",
                newName: "IX_EggGraderTypes_UpdatedAt");

            migrationBuilder.RenameIndex(
                name: "IX_EggGraderType_IsDeleted",
                table: "EggGraderTypes",
                newName: "IX_EggGraderTypes_IsDeleted");

            migrationBuilder.AddPrimaryKey(
                name: "PK_EggGraderTypes",
                table: "EggGraderTypes",
                column: "Id");

            migrationBuilder.AddForeignKey(
                name: "FK_EggGraders_EggGraderTypes_EggGraderTypeId",
                table: "EggGraders",
                column: "EggGraderTypeId",
                principalTable: "EggGraderTypes",
                principalColumn: "Id",
                onDelete: ReferentialAction.NoAction);

            // This runs only after the key and foreign key are back. Column names and store types
            // are matched to each row value by position, and both timestamps are set to
            // DateTime.MinValue.
            migrationBuilder.InsertData("EggGraderTypes",
                new[] { "Id", "Code", "Name", "Description", "IsDeleted", "CreatedAt", "UpdatedAt" },
                new[] { "uniqueidentifier", "nvarchar(max)", "nvarchar(max)", "nvarchar(max)", "bit", "datetime2", "datetime2" },
                new object[,]
                {
                    { Guid.Parse("41070634-B4F1-4E30-B654-34FF5CC9A9AA"), "sanovo", "Sanovo", string.Empty, false, DateTime.MinValue, DateTime.MinValue },
                });
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropForeignKey(
                name: "FK_EggGraders_EggGraderTypes_EggGraderTypeId",
                table: "EggGraders");

            migrationBuilder.DropPrimaryKey(
                name: "PK_EggGraderTypes",
                table: "EggGraderTypes");

            migrationBuilder.RenameTable(
                name: "EggGraderTypes",
                newName: "EggGraderType");

            // Refers to the singular table name, because the table has already been renamed back
            // above.
            migrationBuilder.RenameIndex(
                name: "IX_EggGraderTypes_UpdatedAt",
                table: "EggGraderType",
                newName: "IX_EggGraderType_UpdatedAt");

            migrationBuilder.RenameIndex(
                name: "IX_EggGraderTypes_IsDeleted",
                table: "EggGraderType",
                newName: "IX_EggGraderType_IsDeleted");

            migrationBuilder.AddPrimaryKey(
                name: "PK_EggGraderType",
                table: "EggGraderType",
                column: "Id");

            migrationBuilder.AddForeignKey(
                name: "FK_EggGraders_EggGraderType_EggGraderTypeId",
                table: "EggGraders",
                column: "EggGraderTypeId",
                principalTable: "EggGraderType",
                principalColumn: "Id",
                onDelete: ReferentialAction.NoAction);

            // Deletes the seeded row by Id from the singular-named table. With NoAction on the
            // foreign key, the delete fails if any EggGraders row still references this Id.
            migrationBuilder.DeleteData("EggGraderType", "Id", "uniqueidentifier", Guid.Parse("41070634-B4F1-4E30-B654-34FF5CC9A9AA"));
        }
    }
}
