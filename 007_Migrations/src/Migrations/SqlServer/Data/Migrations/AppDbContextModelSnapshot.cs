using System.Text.Json;
using Bralebex.Core.Common.Enums;
using Bralebex.Core.Common.Values;
using Bralebex.Core.Database.Auditing;
using Bralebex.Core.Document.Entities;
using Bralebex.Core.Document.Enums;
using Bralebex.Core.Hr.Employees;
using Bralebex.Core.Hr.Employees.Pays;
using Bralebex.Core.Inventory.Cash;
using Bralebex.Core.Inventory.Exports;
using Bralebex.Core.Inventory.Imports;
using Bralebex.Core.Inventory.Items;
using Bralebex.Core.Inventory.Items.Prices;
using Bralebex.Core.Inventory.StorageArea;
using Bralebex.Core.Inventory.Supplements;
using Bralebex.Core.Inventory.Supplements.Enums;
using Bralebex.Core.Online;
using Bralebex.Core.Online.Enums;
using Bralebex.Core.Pos;
using Bralebex.Core.Pos.Enums;
using Bralebex.Core.Promotions;
using Bralebex.Core.Promotions.Entities;
using Bralebex.Core.Tables;
using Bralebex.Persistence.EFCore.DbContexts;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;

#pragma warning disable 219, 612, 618

namespace Migrations.SqlServer.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    partial class AppDbContextModelSnapshot : ModelSnapshot
    {
        /// <summary>
        /// Identifier of the newest migration this snapshot reflects, in the same
        /// timestamp-prefixed form as the migration ids. Keep it in step with the model whenever a
        /// migration is added or removed, so the recorded schema and the reported latest change
        /// always describe the same state.
        /// </summary>
        public override string LastMigrationId => "20260923051043_CreateDocumentEggGradingResult";
    }
}
