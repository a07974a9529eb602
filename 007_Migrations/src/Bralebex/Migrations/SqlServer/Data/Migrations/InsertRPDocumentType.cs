using Microsoft.EntityFrameworkCore.Migrations;

namespace Bralebex.Migrations.SqlServer.Data.Migrations;

public partial class InsertRPDocumentType : Migration
{

}
