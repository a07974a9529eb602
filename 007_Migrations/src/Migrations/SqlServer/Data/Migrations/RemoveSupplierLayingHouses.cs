/*
 * Declares an EF Core migration bound to AppDbContext by the DbContext attribute and identified by
 * the timestamped name in the Migration attribute.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Bralebex.Persistence.EFCore.DbContexts;

namespace Migrations.SqlServer.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20260428140428_RemoveSupplierLayingHouses")]
    public partial class RemoveSupplierLayingHouses : Migration
    {
        /// <summary>
        /// Only chains to the base Migration constructor and adds no setup.
        /// </summary>
        public RemoveSupplierLayingHouses() : base()
        {
        }
    }
}
