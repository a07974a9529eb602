using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Bralebex.Persistence.EFCore.DbContexts;

#nullable disable

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    public partial class InsertSanovoEggGraderType : Migration
    {
    }
}
