/*
 * Adapts a FastReport report to IReport. Each member forwards to one inner FastReport.Report, so
 * the printer, dialog setting, loaded template and registered data all build up on that same
 * object.
 */
using System.Collections;
using FastReport;
using FastReport.Export.Pdf;
using Bralebex.Core.Entities;
using Bralebex.Reporting.Interfaces;

namespace Bralebex.Reporting.Wpf.Printing;

public class Report : IReport
{
    /// <summary>
    /// Fully qualified because inside this namespace the simple name Report refers to this wrapper
    /// class.
    /// </summary>
    private readonly FastReport.Report _report;
    public Report()
    {
        _report = new();
    }

    public string Printer
    {
        set => _report.PrintSettings.Printer = value;
        get => _report.PrintSettings.Printer;
    }
    public bool ShowDialog
    {
        set => _report.PrintSettings.ShowDialog = value;
        get => _report.PrintSettings.ShowDialog;
    }

    public void Load(string fileName)
    {
        _report.Load(fileName);
    }

    public bool Prepare()
    {
        return _report.Prepare();
    }

    public void Print()
    {
        _report.Print();
    }

    public void PrintPrepared()
    {
        _report.PrintPrepared();
    }

    public void RegisterData(IEnumerable data, string name)
    {
        _report.RegisterData(data, name);
    }
}
