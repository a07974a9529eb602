/*
 * Rejects a bill of materials with a blank name, a base quantity that is not positive, or no
 * component lines, and only then checks each line in list order.
 */
using Bralebex.Core.Common;
using Bralebex.Core.Entities;

namespace Bralebex.Core.Validators;

/// <summary>
/// Checks a bill of materials and its lines before saving; returns the first failure found.
/// </summary>
public class BomValidator
{
    public ValidationResult Validate(BOM bom)
    {
        if (string.IsNullOrWhiteSpace(bom.Name))
        {
            return ValidationResult.Fail("Nome inválido ou vazio");
        }

        if (bom.BaseQuantity <= 0)
        {
            return ValidationResult.Fail("Quantidade Base inválida");
        }

        // A null Lines collection is treated as empty, so it fails with the at-least-one-component
        // message rather than throwing.
        var lines = bom.Lines ?? [];
        if (lines.Count == 0)
        {
            return ValidationResult.Fail("Tem que adicionar pelo menos um componente");
        }

        foreach (var line in lines)
        {
            // The product check must stay first because the unit and quantity messages read
            // line.Product.Name.
            if (line.Product == null)
            {
                return ValidationResult.Fail("Componente - Produto inválido ou vazio");
            }

            if (line.UOM == null)
            {
                return ValidationResult.Fail($"Componente {line.Product.Name} - Unidade inválida ou vazia");
            }

            // Zero fails as well; only a quantity above zero passes.
            if (line.ProductQuantity <= 0)
            {
                return ValidationResult.Fail($"Componente {line.Product.Name} - Quantidade inválida");
            }
        }

        return ValidationResult.Success();
    }
}
