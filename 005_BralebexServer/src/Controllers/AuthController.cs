/*
 * Issues signed bearer tokens over HTTP. A login request is checked against the stored BCrypt hash
 * for the named user. On success the response is an HMAC-SHA256 JWT carrying the username as
 * subject and a random id, valid for three hours.
 */
using BCrypt.Net;
using Bralebex.Core.Auth;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.Server.Services;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Microsoft.IdentityModel.Tokens;
using System.IdentityModel.Tokens.Jwt;
using System.Security.Claims;
using System.Text;

namespace Bralebex.Server.Controllers;

[ApiController]
[Route("[controller]")]
public class AuthController : ControllerBase
{
    private readonly IConfiguration _configuration;
    private readonly IUserService _userService;
    private readonly string _jwtSecret;

    public AuthController(IConfiguration configuration, IUserService userService)
    {
        _configuration = configuration;
        _userService = userService;

        // The configured Jwt:Secret is used when present; otherwise the value held by
        // JwtTokenService is used.
        _jwtSecret = _configuration["Jwt:Secret"] ?? JwtTokenService.JwtSecret;
    }

    [HttpPost("login")]
    public async Task<IActionResult> Login([FromBody] LoginModel login)
    {
        bool isValidUser = await AuthenticateUser(login);

        if (isValidUser)
        {
            string token = GenerateJwtToken(login.Username);
            // The token goes back as the plain response body, with no wrapping object.
            return Ok(token);
        }

        return Unauthorized();
    }

    private async Task<bool> AuthenticateUser(LoginModel login)
    {
        // Validações básicas
        if (string.IsNullOrWhiteSpace(login.Username) || string.IsNullOrWhiteSpace(login.Password))
            return false;

        // Encontrar o utilizador
        User? user = await _userService.FindByUsernameAsync(login.Username);
        if (user == null)
            return false;

        // A user without a stored hash can never log in, and this keeps an empty string from
        // reaching BCrypt verification.
        if (string.IsNullOrEmpty(user.Password))
            return false;

        // Validar a password
        return BCrypt.Net.BCrypt.Verify(login.Password, user.Password);
    }

    private string GenerateJwtToken(string username)
    {
        // The HMAC key is the UTF-8 bytes of the secret.
        var key = new SymmetricSecurityKey(Encoding.UTF8.GetBytes(_jwtSecret));
        var creds = new SigningCredentials(key, SecurityAlgorithms.HmacSha256);
        // No issuer or audience is set, so the token carries only these claims plus the expiry.
        var claims = new[]
        {
            new Claim(JwtRegisteredClaimNames.Sub, username),
            new Claim(JwtRegisteredClaimNames.Jti, Guid.NewGuid().ToString()) // Identificador único da sessão
        };

        var token = new JwtSecurityToken(
            claims: claims,
            expires: DateTime.Now.AddHours(3), // Token válido por 3 horas
            signingCredentials: creds);

        return new JwtSecurityTokenHandler().WriteToken(token);
    }
}
