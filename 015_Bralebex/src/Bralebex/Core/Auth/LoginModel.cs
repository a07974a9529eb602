/*
 * Holds a username and password, both required when the object is created.
 */
namespace Bralebex.Core.Auth;

public class LoginModel
{
    public required string Username { get; set; }
    public required string Password { get; set; }
}
