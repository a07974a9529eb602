/*
 * Lists the print queues on the local print server, both local queues and connections, and returns
 * each queue's full name. GetReport hands out a new, empty report wrapper for the caller to load
 * and print.
 */
using System.Printing;
using Bralebex.Reporting.Interfaces;
using Bralebex.Reporting.Wpf.Printing;

namespace Bralebex.Reporting.Wpf.Services;

public class PrintingService : IPrintingService
{
    public List<string> GetPrinters()
    {
        List<string> printers = [];
        PrintServer qeueu = new LocalPrintServer();
        EnumeratedPrintQueueTypes[] enumerationFlags =
        [
           EnumeratedPrintQueueTypes.Local,
           EnumeratedPrintQueueTypes.Connections 
        ];
        var printQueues = qeueu.GetPrintQueues(enumerationFlags);
        foreach (var printQueue in printQueues)
        {
            printers.Add(printQueue.FullName);
        }

        return printers;
    }

    public IReport GetReport()
    {
        return new Report();
    }
}
