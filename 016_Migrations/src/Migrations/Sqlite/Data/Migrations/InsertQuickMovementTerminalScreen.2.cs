/*
 * Declares an Entity Framework Core migration class with an empty public constructor, with
 * nullable checks and two array analyzer warnings turned off.
 */
#nullable disable
#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional
#pragma warning disable CA1861 // Avoid constant arrays as arguments

using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Bralebex.Persistence.EFCore.DbContexts;

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    public partial class InsertQuickMovementTerminalScreen : Microsoft.EntityFrameworkCore.Migrations.Migration
    {
        /// <summary>
        /// Takes no arguments and does no work of its own, so creating one runs only the base
        /// Migration constructor.
        /// </summary>
        public InsertQuickMovementTerminalScreen()
        {
        }
    }
}
