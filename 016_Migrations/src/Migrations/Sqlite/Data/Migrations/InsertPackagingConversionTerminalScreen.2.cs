#pragma warning disable CS1591
using Bralebex.Core.Constants;
using Bralebex.Persistence.EFCore.DbContexts;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations;

[DbContext(typeof(AppDbContext))]
[Migration("20260608154624_InsertPackagingConversionTerminalScreen")]
public partial class InsertPackagingConversionTerminalScreen : Migration
{
}
public partial class InsertPackagingConversionTerminalScreen : Migration
{
}
