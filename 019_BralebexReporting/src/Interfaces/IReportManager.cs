/*
 * Declares printing, previewing and designing of a ReportFile with named data collections; Print
 * and Preview also take a printer and copy count, and Design takes a callback receiving a
 * ReportFile plus a read-only flag.
 */
using System.Collections;
using System.Collections.Generic;
using System.Threading.Tasks;
using Bralebex.Core.Entities;

namespace Bralebex.Reporting.Interfaces
{
    public interface IReportManager
    {
        public void Init();
        public Task Print(ReportFile reportFile, string printer, int numCopies, Dictionary<string, IEnumerable> data);
        public Task Preview(ReportFile reportFile, string printer, int numCopies, Dictionary<string, IEnumerable> data);

        public Task<bool> Design(ReportFile reportFile, Dictionary<string, IEnumerable> data, Func<ReportFile, Task> callback, bool isReadonly = false);
    }
}
