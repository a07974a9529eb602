/*
 * Declares one parameterless Warmup operation with no return value.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Reporting.Interfaces
{
    public interface IReportService
    {
        void Warmup();
    }
}
