using System;
using System.Threading.Tasks;
using Bralebex.Core.Interfaces;

namespace Bralebex.Client.Services
{
    /// <summary>
    /// API-based implementation of the authentication service.
    /// Delegates authentication to the server via SignalR hub.
    /// </summary>
    public class ApiAuthService : IAuthService
    {
        /// <summary>
        /// Holds only the hub client; logins change no local state and raise no events.
        /// </summary>
        private readonly Interfaces.IApiClient _apiClient;

        public ApiAuthService(Interfaces.IApiClient apiCLient)
        {
            _apiClient = apiCLient;
        }

        public async Task<AuthLoginResult> Login(string username, string password)
        {
            // The password is forwarded as given, with no hashing or checks on this side.
            return await _apiClient.Hub.Auth_Login(username, password);
        }

        public async Task<AuthLoginResult> LoginWithPinCode(string pinCode)
        {
            return await _apiClient.Hub.Auth_LoginWithPinCode(pinCode);
        }
    }
}
