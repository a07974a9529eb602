/*
 * Declares an Entity Framework Core migration with an empty parameterless constructor.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Bralebex.Migrations.Sqlite.Data.Migrations
{
    public partial class InsertRPDocumentType : Migration
    {
        public InsertRPDocumentType()
        {

        }
    }
}
