using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Bralebex.Migrations.SqlServer.Data.Migrations
{
    public partial class _20260923051043_CreateDocumentEggGradingResult : Migration
    {
    }
}
