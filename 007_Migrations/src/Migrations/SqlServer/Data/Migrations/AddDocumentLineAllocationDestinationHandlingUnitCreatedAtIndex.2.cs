using Bralebex.Persistence.EFCore.DbContexts;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20260610120748_AddDocumentLineAllocationDestinationHandlingUnitCreatedAtIndex")]
    public partial class AddDocumentLineAllocationDestinationHandlingUnitCreatedAtIndex : Migration
    {
    }
}
