#nullable disable

using Bralebex.Persistence.EFCore.DbContexts;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    public partial class AddNumManualLanesToEggGraders : Migration
    {
    }
}
