/*
 * Picks a SignalR hub proxy by its interface type argument. ClientRegistration attaches a callback
 * provider to the connection and returns a disposable registration, and ServerProxy wraps the
 * connection in a server-call object. Other type arguments throw ArgumentException.
 */
using Microsoft.AspNetCore.SignalR.Client;
using System;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Models;

#nullable enable

namespace Bralebex.Client.Proxies
{
    public static partial class HubConnectionExtensions
    {
        [HubClientProxy]
        public static IDisposable ClientRegistration<T>(this HubConnection connection, T provider)
        {
            if (provider is null) throw new ArgumentNullException(nameof(provider));
            // Exact type equality: a T naming a class that implements the interface does not match
            // and reaches the throw.
            if (typeof(T) == typeof(Bralebex.Core.Interfaces.IApiHubClientAutoGen))
            {
                return new CallbackProviderRegistration(RegisterBralebexCoreInterfacesIApiHubClientAutoGen(connection, (Bralebex.Core.Interfaces.IApiHubClientAutoGen)(object)provider));
            }
            throw new ArgumentException(nameof(T));
        }

        [HubServerProxy]
        public static T ServerProxy<T>(this HubConnection connection)
        {
            if (typeof(T) == typeof(Bralebex.Core.Interfaces.IApiHub))
            {
                // Casting through object lets the concrete proxy convert to T, which a direct cast
                // would not compile.
                return (T)(object)new GeneratedIApiHub(connection);
            }
            throw new ArgumentException(nameof(T));
        }
    }
}
