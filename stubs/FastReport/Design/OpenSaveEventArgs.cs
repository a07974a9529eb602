// A plain stand-in for the FastReport package, a report renderer and designer that no registry
// serves; only the members this project calls. It does not render report templates.

namespace FastReport.Design;

public class OpenSaveReportEventArgs : EventArgs
{
    public OpenSaveReportEventArgs(Report report)
    {
        Report = report;
    }

    /// <summary>The report being saved.</summary>
    public Report Report { get; }
}

public class OpenSaveDialogEventArgs : EventArgs
{
}
