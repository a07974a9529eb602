/*
 * Contract with asynchronous initialization that parses a string into a string-to-string
 * dictionary.
 */
namespace Bralebex.Client.Interfaces;

public interface IGS1Encoder
{
    Task InitializeAsync();

    Task<Dictionary<string, string>> TryParse(string str);
}
