/*
 * Adds one IApiHub member to the generated proxy, which sends packaging print settings updates
 * over the shared SignalR connection.
 */
using Bralebex.Core.Interfaces;
using Microsoft.AspNetCore.SignalR.Client;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace Bralebex.Client.Proxies;

public static partial class HubConnectionExtensions
{
    private sealed partial class GeneratedIApiHub : IApiHub
    {
        /// <summary>
        /// The string must match the server hub method's name, and InvokeAsync waits for the
        /// server's typed reply.
        /// </summary>
        public Task<JalmeRelPackagingPrintSettingsUpdateResult> JalmeRel_UpdatePackagingPrintSettingsAsync(JalmeRelPackagingPrintSettingsUpdateRequest request) => connection.InvokeAsync<JalmeRelPackagingPrintSettingsUpdateResult>("JalmeRel_UpdatePackagingPrintSettingsAsync", request);
    }
}
