/*
 * Awaits a task and logs any failure without rethrowing, and models a grader consumable whose
 * stock is shown as a percentage of its operational unit.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Bralebex.Core.Entities;
using Bralebex.Core.ValueObjects;
using Microsoft.Extensions.Logging;

namespace Bralebex.Client.Wpf.ViewModels;

internal static class ProductionRunViewModelTaskExtensions
{
    public static async Task LogExceptions(this Task task, ILogger logger, string context)
    {
        try
        {
            // Any exception, cancellation included, is logged and swallowed, so the returned task
            // always completes successfully.
            await task;
        }
        catch (Exception ex)
        {
            logger.LogError(ex, "Unhandled exception in {Context}", context);
        }
    }
}

public class ConsumableModel
{
    public required EggGraderEquipment EggGraderEquipment { get; set; }
    public required Product Product { get; set; }
    public required int Zone { get; set; }
    public required Location Location { get; set; }
    public required StockLevel StockLevel { get; set; }

    public bool IsLoaded => StockLevel != null;

    /// <summary>
    /// Falls back to 1 when the product has no unit list or none matches its operational unit.
    /// </summary>
    internal decimal OperationalFactor =>
       Product.ProductUoms?.FirstOrDefault(pu => pu.UOMId == Product.OperationalUOMId)?.ToBaseFactor ?? 1m;

    public decimal Stock => StockLevel == null ? 0m : StockLevel.Quantity;
    /// <summary>
    /// For example, stock 50 with factor 200 gives 25.
    /// </summary>
    public decimal LevelPercent => Stock / OperationalFactor * 100;
}
