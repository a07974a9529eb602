/*
 * Moves egg producer data from production run supplies into egg producer sites, inside the
 * migration's transaction. Supplies are read oldest first. Each trimmed producer code is resolved
 * once, to an existing active site or to a newly inserted one, and its id is cached so later
 * supplies with the same code reuse it. Each supply then gets that site id. For internal
 * producers, the supply's pavilion location takes the id too, unless it already has a site.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Bralebex.Core.Enums;
using Bralebex.Persistence.EFCore.Interfaces;
using SqlKata.Execution;

namespace Bralebex.Persistence.EFCore.MigrationHooks;

/// <summary>
/// Creates an egg producer site for every producer code found on production run supplies that have
/// no site yet, links those supplies to it, and links the pavilion of an internal supply to its
/// site when the pavilion has none. Runs while ProductionRunSupplies still has its
/// EggProducerTypeCode column.
/// </summary>
public sealed class BackfillEggProducerSitesHook : IMigrationHook
{
    public void Run(QueryFactory db, IDbTransaction transaction)
    {
        var supplies = db.Query("ProductionRunSupplies")
            .Select("Id", "EggProducerCode", "EggProducerTypeCode", "EggProductionSystemId", "SupplierId", "PavillionId")
            .WhereNotNull("EggProducerCode")
            .Where("EggProducerCode", "<>", "")
            .WhereNull("EggProducerSiteId")
            .OrderBy("CreatedAt")
            .Get(transaction: transaction)
            .Cast<IDictionary<string, object>>()
            .ToList();

        // Ordinal keys, so codes that differ only in case get separate sites.
        var siteIdsByCode = new Dictionary<string, object>(StringComparer.Ordinal);

        foreach (var supply in supplies)
        {
            // Trimmed, so " A1" and "A1" share one cache entry and one site.
            var code = ((string)supply["EggProducerCode"]).Trim();
            var typeCode = ReadTypeCode(supply);

            if (!siteIdsByCode.TryGetValue(code, out var siteId))
            {
                siteId = db.Query("EggProducerSites")
                    .Select("Id")
                    .Where("Code", code)
                    .Where("IsDeleted", false)
                    .Get(transaction: transaction)
                    .Cast<IDictionary<string, object>>()
                    .FirstOrDefault()?["Id"];

                // A new site takes its type, its production system and, for external producers
                // only, its supplier from the oldest supply bearing the code; later supplies with
                // other values do not change it.
                if (siteId is null)
                {
                    siteId = MigrationHookValues.NewId(db);
                    var now = DateTime.UtcNow;
                    db.Query("EggProducerSites").Insert(new Dictionary<string, object>
                    {
                        ["Id"] = siteId,
                        ["Code"] = code,
                        ["EggProducerTypeCode"] = typeCode.ToString().ToLowerInvariant(),
                        ["EggProductionSystemId"] = supply["EggProductionSystemId"],
                        ["SupplierId"] = typeCode == EggProducerTypeCode.External ? supply["SupplierId"] : null,
                        ["IsActive"] = true,
                        ["CreatedAt"] = now,
                        ["UpdatedAt"] = now,
                        ["IsDeleted"] = false,
                    }, transaction: transaction);
                }

                siteIdsByCode[code] = siteId;
            }

            db.Query("ProductionRunSupplies")
                .Where("Id", supply["Id"])
                .Update(new Dictionary<string, object>
                {
                    ["EggProducerSiteId"] = siteId,
                }, transaction: transaction);

            // WhereNull leaves a pavilion that already has a site untouched, so when several
            // internal supplies name the same pavilion, the oldest one's site sticks.
            if (typeCode == EggProducerTypeCode.Internal && supply["PavillionId"] is not null)
            {
                db.Query("Locations")
                    .Where("Id", supply["PavillionId"])
                    .WhereNull("EggProducerSiteId")
                    .Update(new Dictionary<string, object>
                    {
                        ["EggProducerSiteId"] = siteId,
                    }, transaction: transaction);
            }
        }
    }

    /// <summary>
    /// The stored type code when it names one; otherwise a supply with a supplier is external and
    /// one without is internal.
    /// </summary>
    private static EggProducerTypeCode ReadTypeCode(IDictionary<string, object> supply)
    {
        // The parse ignores case, so "external" and "External" both read as External; null or
        // unknown text falls back to whether a supplier is set.
        if (supply["EggProducerTypeCode"] is string text && Enum.TryParse<EggProducerTypeCode>(text, true, out var parsed))
            return parsed;

        return supply["SupplierId"] is null ? EggProducerTypeCode.Internal : EggProducerTypeCode.External;
    }
}
