/*
 * Checks that a production batch is tied to a run, has a code, and does not end before it starts.
 */
using Bralebex.Core.Common;
using Bralebex.Core.Entities;

namespace Bralebex.Core.Validators;

/// <summary>
/// Checks a production batch before saving; returns the first failure found.
/// </summary>
public class ProductionBatchValidator
{
    public static ValidationResult Validate(ProductionBatch productionBatch)
    {
        if (productionBatch.ProductionRunId == null)
        {
            return ValidationResult.Fail("Produção inválida ou vazia");
        }

        if (string.IsNullOrWhiteSpace(productionBatch.BatchCode))
        {
            return ValidationResult.Fail("Código do lote inválido ou vazio");
        }

        // A batch with no end time passes. An end of 09:30 on a batch started at 10:00 fails, and
        // an end equal to the start passes.
        if (productionBatch.EndDateTime != null && productionBatch.EndDateTime < productionBatch.StartDateTime)
        {
            return ValidationResult.Fail("Data de fim anterior à data de início");
        }

        return ValidationResult.Success();
    }
}
