/*
 * Adds a JalmeRelPackagingTemplateCode text column of unlimited length to the BOMs table, and
 * removes it on rollback. EF Core runs Up when migrating forward past this migration and Down when
 * reverting it.
 */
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
            // Nullable, so existing BOMs rows keep no template code.
            migrationBuilder.AddColumn<string>(
                name: "JalmeRelPackagingTemplateCode",
                table: "BOMs",
                type: "nvarchar(max)",
                nullable: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Any codes stored since Up ran are lost here. This call must name the same column and
            // table as Up.
            migrationBuilder.DropColumn(
                name: "JalmeRelPackagingTemplateCode",
                table: "BOMs");
        }
    }
}
