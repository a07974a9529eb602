using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Bralebex.Migrations.Sqlite.Data.Migrations
{
    public partial class InsertFinishedProductionRunSupplyStatus : Migration
    {
    }
}
