using Bralebex.Core.Common;
using Bralebex.Core.Entities;

namespace Bralebex.Core.Validators;

/// <summary>
/// Checks the traceability attributes of a lot against what the lot requires.
/// </summary>
public class LotValidator
{
    private readonly EggProducerCodeValidator _eggProducerCodeValidator = new EggProducerCodeValidator();

    /// <summary>
    /// Each attribute the lot marks as required must be filled; a filled egg producer code must
    /// also be well formed.
    /// </summary>
    public ValidationResult ValidateAttributes(Lot lot)
    {
        if (lot.IsEggProductionSystemRequired && lot.EggProductionSystem == null && lot.EggProductionSystemId == null)
        {
            return ValidationResult.Fail("Lote - Modo de Produção inválido ou vazio");
        }

        if (lot.IsEggProducerCodeRequired && string.IsNullOrWhiteSpace(lot.EggProducerCode))
        {
            return ValidationResult.Fail("Lote - Cod. Produtor inválido ou vazio");
        }

        if (string.IsNullOrWhiteSpace(lot.EggProducerCode) == false && _eggProducerCodeValidator.Validate(lot.EggProducerCode) == false)
        {
            return ValidationResult.Fail($"Lote - Cod. Produtor inválido: {lot.EggProducerCode}");
        }

        if (lot.IsLayDateRequired && lot.LayDate == null)
        {
            return ValidationResult.Fail("Lote - Data de Postura inválida ou vazia");
        }

        if (lot.IsProductionDateRequired && lot.ProductionDate == null)
        {
            return ValidationResult.Fail("Lote - Data de Produção inválida ou vazia");
        }

        if (lot.IsBestBeforeDateRequired && lot.BestBeforeDate == null)
        {
            return ValidationResult.Fail("Lote - Data de Validade inválida ou vazia");
        }

        return ValidationResult.Success();
    }
}
