/*
 * Describes a report that registers named data, loads a file, prepares and prints, and exposes
 * printer and dialog settings.
 */
using System.Collections;
using System.Collections.Generic;

namespace Bralebex.Reporting.Interfaces
{
    public interface IReport
    {
        void RegisterData(IEnumerable data, string name);
        void Load(string fileName);
        bool Prepare();
        void PrintPrepared();
        void Print();
        string Printer { get; set; }
        bool ShowDialog { get; set; }
    }
}
