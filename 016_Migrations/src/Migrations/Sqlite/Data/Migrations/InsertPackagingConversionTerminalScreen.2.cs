#pragma warning disable CS1591
using Bralebex.Persistence.EFCore.DbContexts;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations;

public partial class InsertPackagingConversionTerminalScreen : Migration
{
}
public partial class InsertPackagingConversionTerminalScreen : Migration
{
}
