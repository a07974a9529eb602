/*
 * Adds a nullable TEXT column, JalmeRelPackagingTemplateCode, to the BOMs table in the SQLite
 * schema, and removes it again on rollback. EF Core runs Up when applying the migration and Down
 * when reverting it.
 */
#nullable disable

using Bralebex.Persistence.EFCore.DbContexts;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20260511112717_AddJalmeRelCodeToBOM")]
    public partial class AddJalmeRelCodeToBOM : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable, so existing BOMs rows keep no template code.
            migrationBuilder.AddColumn<string>(
                name: "JalmeRelPackagingTemplateCode",
                table: "BOMs",
                type: "TEXT",
                nullable: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Reverting Up this way discards any template codes already stored in the column.
            migrationBuilder.DropColumn(
                name: "JalmeRelPackagingTemplateCode",
                table: "BOMs");
        }
    }
}
