using PolyType;

namespace Bralebex.Core.Interfaces;

public partial interface IApiHub
{
    /// <summary>
    /// Authenticates a user based on the specified username and password.
    /// </summary>
    /// <param name="username">
    /// The user's username. This is case-insensitively unique. Cannot be null or whitespace.
    /// </param>
    /// <param name="password">
    /// The user's password. Cannot be null or whitespace.
    /// </param>
    /// <returns>
    /// <see cref="AuthLoginResult"/> indicates whether the login attempt is successful or not.
    /// </returns>
    ValueTask<AuthLoginResult> Auth_Login(string username, string password);

    /// <summary>
    /// Authenticates a terminal based on the PIN code.
    /// </summary>
    /// <param name="pinCode">
    /// The PIN code for the terminal.
    /// </param>
    /// <returns>
    /// <see cref="AuthLoginResult"/> indicates whether the login attempt is successful or not.
    /// </returns>
    ValueTask<AuthLoginResult> Auth_LoginWithPinCode(string pinCode);
}
