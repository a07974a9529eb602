using Bralebex.Persistence.EFCore.DbContexts;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20260511112735_AddJalmeRelCodeToBOM")]
    public partial class AddJalmeRelCodeToBOM : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Existing BOMs rows need a value for a NOT NULL column, so the empty-string default
            // fills them; without it SQL Server rejects adding the column to a non-empty table.
            migrationBuilder.AddColumn<string>(
                name: "JalmeRelCode",
                table: "BOMs",
                type: "nvarchar(max)",
                nullable: false,
                defaultValue: "");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rollback drops the column and its stored codes; they are not recoverable by
            // re-applying Up.
            migrationBuilder.DropColumn(
                name: "JalmeRelCode",
                table: "BOMs");
        }
    }
}
