/*
 * Checks an egg grader's code and name, its type and packing centre, and then its track and lane
 * counts.
 */
using Bralebex.Core.Common;
using Bralebex.Core.Entities;

namespace Bralebex.Core.Validators;

/// <summary>
/// Checks an egg grader's settings before saving; the unique-code check against stored graders is
/// done by the caller.
/// </summary>
public class EggGraderValidator
{
    public ValidationResult Validate(EggGrader eggGrader)
    {
        if (string.IsNullOrWhiteSpace(eggGrader.Code))
        {
            return ValidationResult.Fail("Código inválido ou vazio");
        }

        if (string.IsNullOrWhiteSpace(eggGrader.Name))
        {
            return ValidationResult.Fail("Nome inválido ou vazio");
        }

        // A reference passes when either the loaded object or only its id is set, so a grader
        // carrying just foreign key values is accepted.
        if (eggGrader.EggGraderType == null && eggGrader.EggGraderTypeId == null)
        {
            return ValidationResult.Fail("Tipo inválido ou vazio");
        }

        if (eggGrader.PackingCenterLocation == null && eggGrader.PackingCenterLocationId == null)
        {
            return ValidationResult.Fail("Centro de Embalagem inválido ou vazio");
        }

        // Both counts must be at least 1; zero or a negative number of tracks or lanes fails.
        if (eggGrader.NumTracks <= 0)
        {
            return ValidationResult.Fail("Número de Pistas inválido");
        }

        if (eggGrader.NumEggGraderLanes <= 0)
        {
            return ValidationResult.Fail("Número de Saídas inválido");
        }

        return ValidationResult.Success();
    }
}
