/*
 * Hub methods for report files, sequence numbers, packaging print settings and client diagnostics,
 * each handing its work to an injected service. Report file changes return the service result to
 * the caller and push a matching Created, Updated or Deleted notice to every other connected
 * client. Diagnostic logs are traced from the calling connection to a terminal through a static
 * connection map and written under that terminal's code.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Security.Claims;
using System.Threading.Tasks;
using Bralebex.Core;
using Bralebex.Core.Common;
using Bralebex.Core.Dtos;
using Bralebex.Core.Entities;
using Bralebex.Core.Exceptions;
using Bralebex.Core.Interfaces;
using Bralebex.Core.ValueObjects;
using Bralebex.Reporting.Interfaces;
using Microsoft.AspNetCore.SignalR;
using Microsoft.Extensions.Logging;

namespace Bralebex.Server.Hubs
{
    public partial class ApiHub : Hub<IApiHubClient>, IApiHub
    {
        public async Task<ReportFile> ReportFile_AddAsync(ReportFile reportFile)
        {
            ReportFile result = await _reportFileService.AddAsync(reportFile);
            // Others excludes the caller, which learns the outcome from the return value; the
            // notice carries the object as received.
            Clients.Others.ReportFile_Created(reportFile);
            return result;
        }

        public async Task<ReportFile> ReportFile_UpdateAsync(ReportFile reportFile)
        {
            ReportFile result = await _reportFileService.UpdateAsync(reportFile);
            Clients.Others.ReportFile_Updated(reportFile);
            return result;
        }

        public async Task<ReportFile> ReportFile_RenameAsync(string id, string name)
        {
            ReportFile result = await _reportFileService.RenameAsync(id, name);
            Clients.Others.ReportFile_Updated(result);
            return result;
        }

        public async Task<ReportFile> ReportFile_DuplicateAsync(string id, string name)
        {
            ReportFile result = await _reportFileService.DuplicateAsync(id, name);
            Clients.Others.ReportFile_Created(result);
            return result;
        }

        public async Task<bool> ReportFile_DeleteAsync(ReportFile reportFile)
        {
            bool result = await _reportFileService.DeleteAsync(reportFile);
            // A failed delete sends no notice.
            if (result)
                Clients.Others.ReportFile_Deleted(reportFile);
            return result;
        }

        public async Task<long> SequenceCounter_AllocateNextLotNumberAsync(DateTime productionDate)
        {
            long result = await _sequenceCounterService.AllocateNextLotNumberAsync(productionDate);
            return result;
        }

        /// <summary>
        /// Allocation is left to the service; the hub only passes the prefix and extension digit
        /// through.
        /// </summary>
        public async Task<long> SequenceCounter_GetNextSsccNumberAsync(string gs1Prefix, int extensionDigit)
        {
            long result = await _sequenceCounterService.AllocateNextSsccNumberAsync(gs1Prefix, extensionDigit);
            return result;
        }

        public async Task<long> SequenceCounter_GetNextLpnNumberAsync(Series series, Location destinationLocation, DateTime date)
        {
            long result = await _sequenceCounterService.AllocateNextLpnNumberAsync(series, destinationLocation, date);
            return result;
        }

        public async Task<JalmeRelPackagingPrintSettingsUpdateResult> JalmeRel_UpdatePackagingPrintSettingsAsync(JalmeRelPackagingPrintSettingsUpdateRequest request)
        {
            JalmeRelPackagingPrintSettingsUpdateResult result = await _jalmeRelService.UpdatePackagingPrintSettingsAsync(request);
            return result;
        }

        /// <summary>
        /// This is static because hub instances do not outlive a call. The map pairs each terminal
        /// id with a connection id and is shared by all connections.
        /// </summary>
        private static readonly ConcurrentDictionary<Guid, string> _terminalConnections = new ConcurrentDictionary<Guid, string>();

        public async Task Diagnostics_LogAsync(LogLevel logLevel, ExceptionDto? exception, string? message)
        {
            string? connectionId = Context.ConnectionId;
            if (connectionId is not null)
            {
                // The reverse lookup by connection id scans the whole map, and the cast to Guid?
                // makes a miss yield null rather than Guid.Empty.
                Guid? terminalId = _terminalConnections
                    .Where(x => x.Value == connectionId)
                    .Select(x => (Guid?)x.Key)
                    .FirstOrDefault();
                if (terminalId is not null)
                {
                    Terminal? terminal = await _terminalService.FindByIdAsync(terminalId.Value);
                    // An unknown terminal or a blank code drops the entry without error.
                    if (!string.IsNullOrWhiteSpace(terminal?.Code))
                    {
                        // The entry is written under the terminal code, with the DTO turned back
                        // into an exception.
                        _terminalLogWriter.TryLog(
                            terminal.Code,
                            logLevel,
                            exception?.ToException(),
                            message);
                    }
                }
            }
        }
    }
}
