using Microsoft.EntityFrameworkCore.Migrations;
#nullable disable

namespace Bralebex.Migrations.SqlServer.Data.Migrations;

public partial class RenameProductHandlingUnitTypeMappingTable : Migration
{
}
