using System.Collections.Generic;
using System.Data;
using System.Linq;
using Bralebex.Persistence.EFCore.Interfaces;
using SqlKata.Execution;

namespace Bralebex.Persistence.EFCore.MigrationHooks;

/// <summary>
/// Writes back Products.EggSizeId from the active mappings; a product with several mappings gets
/// the egg size of its oldest one, and a product without any stays null.
/// </summary>
public sealed class RestoreEggSizeIdFromMappingsHook : IMigrationHook
{
    public void Run(QueryFactory db, IDbTransaction transaction)
    {
        var mappings = db.Query("ProductEggSizeMappings")
            .Select("ProductId", "EggSizeId")
            .WhereNotNull("ProductId")
            .WhereNotNull("EggSizeId")
            .Where("IsDeleted", false)
            .OrderBy("CreatedAt")
            .Get(transaction: transaction)
            .Cast<IDictionary<string, object>>()
            .ToList();

        foreach (var mapping in mappings.GroupBy(m => m["ProductId"]).Select(g => g.First()))
        {
            db.Query("Products")
                .Where("Id", mapping["ProductId"])
                .Update(new Dictionary<string, object>
                {
                    ["EggSizeId"] = mapping["EggSizeId"],
                }, transaction: transaction);
        }
    }
}
