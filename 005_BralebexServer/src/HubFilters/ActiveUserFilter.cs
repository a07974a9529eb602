/*
 * Hub filter that runs around every hub method call and always forwards it. For every method
 * except the login one, it first writes the method name and the caller's principal to the console.
 */
using System;
using System.Linq;
using System.Security.Claims;
using System.Threading.Tasks;
using Bralebex.Core.Interfaces;
using Microsoft.AspNetCore.SignalR;

namespace Bralebex.Server.HubFilters
{
    public class ActiveUserFilter : IHubFilter
    {
        /// <summary>
        /// Matched by exact, case-sensitive method name.
        /// </summary>
        private readonly string[] _ignoreMethods = [nameof(IApiHub.Auth_Login)];

        public async ValueTask<object?> InvokeMethodAsync(HubInvocationContext invocationContext, Func<HubInvocationContext, ValueTask<object?>> next)
        {
            if (_ignoreMethods.Contains(invocationContext.HubMethodName))
            {
                return await next(invocationContext);
            }

            ClaimsPrincipal? currentUser = invocationContext.Context.User;
            Console.WriteLine($"ActiveUserFilter.InvokeMethodAsync ({invocationContext.HubMethodName}): {currentUser}");

            return await next(invocationContext);
        }
    }
}
