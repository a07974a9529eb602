/*
 * Checks a unit of measure. The name and abbreviation are always required, and the remaining
 * checks depend on the unit type.
 */
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Util;

namespace Bralebex.Core.Validators;

public class UomValidator
{
    public static ValidationResult Validate(UOM uom)
    {
        if (string.IsNullOrWhiteSpace(uom.Name))
        {
            return ValidationResult.Fail("Nome inválido ou vazio");
        }

        if (string.IsNullOrWhiteSpace(uom.Abbreviation))
        {
            return ValidationResult.Fail("Abreviatura inválida ou vazia");
        }

        // A BASE unit needs a category and a conversion factor above zero. Every other type needs
        // a BaseUom instead, and its own Factor is not checked here.
        if (uom.UomType == UomTypes.BASE)
        {
            if (uom.Category == null)
            {
                return ValidationResult.Fail("Categoria inválida ou vazia");
            }

            if (uom.Factor <= 0)
            {
                return ValidationResult.Fail("Fator de Conversão inválido ou vazio");
            }
        }
        else
        {
            if (uom.BaseUom == null)
            {
                return ValidationResult.Fail("Unidade Base inválida ou vazia");
            }
        }

        return ValidationResult.Success();
    }
}
