/*
 * Declares a way to list printer names and obtain a report object.
 */
using System.Collections.Generic;

namespace Bralebex.Reporting.Interfaces
{
    public interface IPrintingService
    {
        List<string> GetPrinters();

        IReport GetReport();
    }
}
