// A plain stand-in for the FastReport package, a report renderer and designer that no registry
// serves; only the members this project calls. It does not render report templates.

namespace FastReport;

/// <summary>How <see cref="Report.Print"/> prints.</summary>
public class PrintSettings
{
    /// <summary>Full name of the print queue; empty for the default printer.</summary>
    public string Printer { get; set; } = string.Empty;

    /// <summary>Whether the print dialog is shown before printing.</summary>
    public bool ShowDialog { get; set; } = true;

    public int Copies { get; set; } = 1;
}
