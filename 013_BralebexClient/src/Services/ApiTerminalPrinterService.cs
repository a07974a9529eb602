/*
 * Lists terminal printers and sends a terminal's printer list to the server in a single hub call
 * to sync them. Unlike the other services here, it holds no event store and raises no events.
 */
using Bralebex.Client.Interfaces;
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.ValueObjects;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Bralebex.Client.Services
{
    public class ApiTerminalPrinterService : ITerminalPrinterService
    {
        private readonly IApiClient _apiClient;

        public ApiTerminalPrinterService(IApiClient apiCLient)
        {
            _apiClient = apiCLient;
        }

        public async Task<List<TerminalPrinter>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
            => await _apiClient.Hub.TerminalPrinter_GetAllAsync(includes, includeDeleted);

        /// <summary>
        /// Returns the list the server gives back after the sync, not the strings passed in.
        /// </summary>
        public async Task<List<TerminalPrinter>> SyncAllAsync(Guid terminalId, List<string> printers)
            => await _apiClient.Hub.TerminalPrinter_SyncAllAsync(terminalId, printers);
    }
}
