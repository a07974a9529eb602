/*
 * Registers a migration on AppDbContext whose Up step hands all of its work to
 * BackfillEggProducerSitesHook. Down is empty, so rolling this migration back reverses nothing
 * that Up did.
 */
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.EFCore.Extensions;
using Bralebex.Persistence.EFCore.MigrationHooks;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20260421162032_BackfillEggProducerSites")]
    public partial class BackfillEggProducerSites : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The migration runs no SQL of its own: the hook type passed here as the generic
            // argument decides what is backfilled.
            migrationBuilder.RunSqlKataHook<BackfillEggProducerSitesHook>();
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
        }
    }
}
