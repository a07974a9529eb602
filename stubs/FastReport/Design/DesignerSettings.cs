// A plain stand-in for the FastReport package, a report renderer and designer that no registry
// serves; only the members this project calls. It does not render report templates.

namespace FastReport.Design;

/// <summary>Hooks into the designer window of <see cref="Report.Design"/>.</summary>
public class DesignerSettings
{
    /// <summary>Raised when the designer is shown; the sender is its <see cref="DesignerControl"/>.</summary>
    public event EventHandler? DesignerLoaded;

    /// <summary>Raised when the designer window has closed.</summary>
    public event EventHandler? DesignerClosed;

    /// <summary>
    /// Raised by the designer's Save: a handler stores <see cref="OpenSaveReportEventArgs.Report"/>
    /// itself. Without a handler the report is written to its FileName.
    /// </summary>
    public event EventHandler<OpenSaveReportEventArgs>? CustomSaveReport;

    // The stand-in designer has no Open or Save As commands, which are what raise these three in
    // FastReport; handlers can be attached and are never called.
    public event EventHandler<OpenSaveReportEventArgs>? CustomOpenReport;

    public event EventHandler<OpenSaveDialogEventArgs>? CustomOpenDialog;

    public event EventHandler<OpenSaveDialogEventArgs>? CustomSaveDialog;

    internal void OnDesignerLoaded(DesignerControl designer) => DesignerLoaded?.Invoke(designer, EventArgs.Empty);

    internal void OnDesignerClosed(DesignerControl designer) => DesignerClosed?.Invoke(designer, EventArgs.Empty);

    /// <summary>Returns false when nobody handles the save.</summary>
    internal bool OnCustomSaveReport(DesignerControl designer, Report report)
    {
        if (CustomSaveReport is null)
        {
            return false;
        }

        CustomSaveReport(designer, new OpenSaveReportEventArgs(report));
        return true;
    }
}
