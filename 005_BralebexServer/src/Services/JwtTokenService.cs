/*
 * Exposes one compile-time constant string, which is embedded into every assembly that references
 * it.
 */
namespace Bralebex.Server.Services;

public static class JwtTokenService
{
    public const string JwtSecret = "your_secure_base64_encoded_key_hereyour_secure_base64_encoded_key_hereyour_secure_base64_encoded_key_hereyour_secure_base64_encoded_key_here";
}
