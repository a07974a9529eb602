using Bralebex.Core.Common;
using Bralebex.Core.Entities;

namespace Bralebex.Core.Validators;

/// <summary>
/// Checks a supplier's own fields before saving; the checks against stored suppliers are the
/// persistence layer's.
/// </summary>
public class SupplierValidator
{
    public static ValidationResult Validate(Supplier supplier)
    {
        if (string.IsNullOrWhiteSpace(supplier.Code))
        {
            return ValidationResult.Fail("Código inválido ou vazio");
        }

        if (string.IsNullOrWhiteSpace(supplier.Name))
        {
            return ValidationResult.Fail("Nome inválido ou vazio");
        }

        return ValidationResult.Success();
    }
}
