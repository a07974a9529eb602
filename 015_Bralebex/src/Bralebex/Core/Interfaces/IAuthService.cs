/*
 * Login contract by username and password or by PIN code, both yielding an AuthLoginResult.
 */
using Bralebex.Core.Enums;
using Bralebex.Core.ValueObjects;

namespace Bralebex.Core.Interfaces;

public interface IAuthService
{
	Task<AuthLoginResult> Login(string username, string password);
	Task<AuthLoginResult> LoginWithPinCode(string pinCode);
}
