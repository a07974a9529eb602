namespace Bralebex.Core.Validators;

/// <summary>
/// Checks an egg producer code: the production system digit (0 to 3), the two-letter country code
/// and the establishment identifier, e.g. "2PT1234". The identifier may hold dashes and spaces
/// (lot codes strip them), but needs at least one letter or digit.
/// </summary>
public class EggProducerCodeValidator
{
    public bool Validate(string? eggProducerCode)
    {
        if (string.IsNullOrWhiteSpace(eggProducerCode) || eggProducerCode.Length < 4)
        {
            return false;
        }

        if (eggProducerCode[0] < '0' || eggProducerCode[0] > '3')
        {
            return false;
        }

        if (char.IsAsciiLetter(eggProducerCode[1]) == false || char.IsAsciiLetter(eggProducerCode[2]) == false)
        {
            return false;
        }

        var establishment = eggProducerCode[3..];
        return establishment.Any(char.IsAsciiLetterOrDigit)
            && establishment.All(c => char.IsAsciiLetterOrDigit(c) || c == '-' || c == ' ');
    }
}
