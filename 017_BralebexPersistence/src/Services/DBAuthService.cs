using System.Security.Cryptography;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.Persistence.Interfaces;

namespace Bralebex.Persistence.Services;

/// <summary>
/// Logs users in by username and password or by PIN code. The stored password is a BCrypt hash,
/// as the server's REST login checks it; the PIN code is stored as typed. A failed login returns
/// null, which is what the login screens check for.
/// </summary>
public class DBAuthService : IAuthService
{
    private readonly IUserRepository _userRepository;

    public DBAuthService(IUserRepository userRepository)
    {
        _userRepository = userRepository;
    }

    public async Task<AuthLoginResult?> Login(string username, string password)
    {
        if (string.IsNullOrWhiteSpace(username) || string.IsNullOrEmpty(password))
            return null;

        User? user = await _userRepository.FindByAsync(x => x.Username, username);

        if (user == null || !user.IsActive || string.IsNullOrEmpty(user.Password))
            return null;

        if (!VerifyPassword(password, user.Password))
            return null;

        return CreateResult(user);
    }

    public async Task<AuthLoginResult?> LoginWithPinCode(string pinCode)
    {
        if (string.IsNullOrWhiteSpace(pinCode))
            return null;

        User? user = await _userRepository.FindByAsync(x => x.PinCode, pinCode);

        if (user == null || !user.IsActive)
            return null;

        return CreateResult(user);
    }

    /// <summary>
    /// A stored value that is not a BCrypt hash cannot be checked and fails the login.
    /// </summary>
    private static bool VerifyPassword(string password, string passwordHash)
    {
        try
        {
            return BCrypt.Net.BCrypt.Verify(password, passwordHash);
        }
        catch (BCrypt.Net.SaltParseException)
        {
            return false;
        }
    }

    /// <summary>
    /// The token is a random session key made for this login.
    /// </summary>
    private static AuthLoginResult CreateResult(User user)
    {
        return new AuthLoginResult
        {
            User = user,
            Token = Convert.ToBase64String(RandomNumberGenerator.GetBytes(32))
        };
    }
}
