using Bralebex.Core.Entities;

namespace Bralebex.Core.Interfaces;

/// <summary>
/// Outcome of a login: the user that logged in and the token for the session. Both are null when
/// the login failed.
/// </summary>
public class AuthLoginResult
{
    public User? User { get; set; }

    public string? Token { get; set; }
}
