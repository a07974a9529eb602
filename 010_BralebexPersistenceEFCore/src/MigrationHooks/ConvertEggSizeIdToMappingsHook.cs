/*
 * Moves each product's single egg size into the mapping table inside the migration's transaction.
 * Products with a null EggSizeId are skipped. Each remaining product is checked for an active
 * mapping to the same size, and a mapping is inserted only when none exists, so running the hook
 * again adds no duplicates.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Bralebex.Persistence.EFCore.Interfaces;
using SqlKata.Execution;

namespace Bralebex.Persistence.EFCore.MigrationHooks;

/// <summary>
/// Copies each product's EggSizeId into ProductEggSizeMappings, skipping pairs that already have an
/// active mapping. Runs before Products.EggSizeId is dropped.
/// </summary>
public sealed class ConvertEggSizeIdToMappingsHook : IMigrationHook
{
    public void Run(QueryFactory db, IDbTransaction transaction)
    {
        var products = db.Query("Products")
            .Select("Id", "EggSizeId")
            .WhereNotNull("EggSizeId")
            .Get(transaction: transaction)
            .Cast<IDictionary<string, object>>()
            .ToList();

        foreach (var product in products)
        {
            var productId = product["Id"];
            var eggSizeId = product["EggSizeId"];

            // Soft-deleted mappings do not count, so a product whose only matching mapping was
            // deleted gets a new one.
            var mapped = db.Query("ProductEggSizeMappings")
                .Where("ProductId", productId)
                .Where("EggSizeId", eggSizeId)
                .Where("IsDeleted", false)
                .Count<int>(transaction: transaction) > 0;
            if (mapped)
                continue;

            var now = DateTime.UtcNow;
            // Ids come from NewId, so they match how the provider stores Guid keys.
            db.Query("ProductEggSizeMappings").Insert(new Dictionary<string, object>
            {
                ["Id"] = MigrationHookValues.NewId(db),
                ["ProductId"] = productId,
                ["EggSizeId"] = eggSizeId,
                ["CreatedAt"] = now,
                ["UpdatedAt"] = now,
                ["IsDeleted"] = false,
            }, transaction: transaction);
        }
    }
}
