/*
 * Checks a report file name. The name must not be blank, must start with a letter or digit, and
 * may contain only letters, digits, '-' and '_'.
 */
using Bralebex.Core.Common;

namespace Bralebex.Core.Validators;

public class ReportFileValidator
{
    public static ValidationResult Validate(string name)
    {
        if (string.IsNullOrWhiteSpace(name))
        {
            return ValidationResult.Fail("Nome inválido ou vazio");
        }

        // Indexing is safe after the blank check. A name such as "-a" fails here even though '-'
        // is allowed later in the name.
        if (char.IsLetterOrDigit(name[0]) == false)
        {
            return ValidationResult.Fail("Nome tem que começar com uma letra/numero");
        }

        foreach (var c in name)
        {
            // A name such as "a b" fails on the space.
            if (char.IsLetterOrDigit(c) == false && c != '-' && c != '_')
            {
                return ValidationResult.Fail("Nome só pode conter letras, números, '-' e '_'");
            }
        }

        return ValidationResult.Success();
    }
}
