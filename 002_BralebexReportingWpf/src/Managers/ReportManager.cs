/*
 * Wraps FastReport so callers can export a stored report to PDF bytes, print it, preview it or
 * open it in the designer. Each call builds a fresh Report from a ReportFile's saved bytes and
 * named data sources. Init sets process-wide FastReport settings: the locale, the preview buttons,
 * and designer hooks that trim the main menu. Design passes its read-only flag to those hooks
 * through _isReadOnly.
 */
using System.Collections;
using System.Globalization;
using System.IO;
using FastReport;
using FastReport.Design;
using FastReport.Design.StandardDesigner;
using FastReport.Export;
using FastReport.Export.Pdf;
using FastReport.Utils;
using Bralebex.Core.Entities;
using Bralebex.Reporting.Interfaces;

namespace Bralebex.Reporting.Wpf.Managers;

public class ReportManager : IReportManager
{
    #region Atributos
    /// <summary>
    /// Menu of the designer that is open now; set when a designer loads and cleared when it closes.
    /// </summary>
    private DesignerMenu _mainMenu = null;
    public Action OnSave;
    /// <summary>
    /// The DesignerLoaded handler reads this to decide whether Save is shown; Design writes it
    /// before opening the designer.
    /// </summary>
    public bool _isReadOnly { get; set; }
    #endregion

    public ReportManager()
    {
    }

    private void DesignerSettings_CustomOpenReport(object sender, OpenSaveReportEventArgs e)
    {
    }

    private void DesignerSettings_CustomOpenDialog(object sender, OpenSaveDialogEventArgs e)
    {
    }

    private void DesignerSettings_CustomSaveDialog(object sender, OpenSaveDialogEventArgs e)
    {
    }

    #region Métodos
    public void Init()
    {
        // Runs FastReport's compiler warm-up here, up front, rather than on the first report.
        Config.CompilerWarmup();

        Res.LoadLocale(new CultureInfo("pt-pt"));

        // These subscriptions are on the static Config settings, so they apply to every designer
        // opened in the process, not only to those this instance starts.
        Config.DesignerSettings.DesignerClosed += (sender, e) =>
        {
            _mainMenu = null;
        };
        Config.DesignerSettings.DesignerLoaded += (sender, e) =>
        {
            if (sender == null) return;

            var designerControl = sender as DesignerControl;
            _mainMenu = designerControl.MainMenu;

            _mainMenu.miFileSaveToCloud.Visible = false;
            _mainMenu.miFileCloudPreview.Visible = false;
            _mainMenu.miFileOpenViaCloud.Visible = false;
            _mainMenu.miFileSaveAs.Visible = false;
            _mainMenu.miFileSaveWithRandomData.Visible = false;
            _mainMenu.miDataAdd.Visible = false;
            // Save stays visible unless the current Design call passed isReadOnly as true.
            _mainMenu.miFileSave.Visible = !_isReadOnly;
        };

        Config.DesignerSettings.CustomSaveDialog += DesignerSettings_CustomSaveDialog;
        Config.DesignerSettings.CustomOpenDialog += DesignerSettings_CustomOpenDialog;
        Config.DesignerSettings.CustomOpenReport += DesignerSettings_CustomOpenReport;

        // Preview windows show only the print, page navigation and close buttons.
        Config.PreviewSettings.Buttons = PreviewButtons.Print | PreviewButtons.Navigator | PreviewButtons.Close;
    }

    /// <summary>
    /// Prepares the report and exports its pages to PDF in memory; all the work runs before the
    /// method returns, so the returned task is already finished.
    /// </summary>
    public static async Task<byte[]> Export(ReportFile reportFile, string printer, Dictionary<string, IEnumerable> data)
    {
        var report = new Report();

        if (data != null)
        {
            foreach (var (key, value) in data)
            {
                report.RegisterData(value, key);
            }
        }

        // With null or empty Content no template is loaded, and the blank Report is used as it is.
        if (reportFile.Content != null && reportFile.Content.Length > 0)
        {
            report.Load(new MemoryStream(reportFile.Content));
        }

        report.PrintSettings.Printer = printer;
        report.PrintSettings.ShowDialog = false;

        report.Prepare();
        var stream = new MemoryStream();
        report.Export(new PDFExport(), stream);

        await Task.CompletedTask;
        return stream.ToArray();
    }

    public Task Print(ReportFile reportFile, string printer, int numCopies, Dictionary<string, IEnumerable> data)
    {
        // Loading and printing run on a thread-pool thread; exceptions from Print surface through
        // the returned task.
        return Task.Run(() =>
        {
            var report = new Report();

            if (data != null)
            {
                foreach (var (key, value) in data)
                {
                    report.RegisterData(value, key);
                }
            }


            if (reportFile.Content != null && reportFile.Content.Length > 0)
            {
                report.Load(new MemoryStream(reportFile.Content));
            }

            report.PrintSettings.Printer = printer;
            report.PrintSettings.Copies = numCopies;
            report.PrintSettings.ShowDialog = false;
            report.Print();
        });
    }

    /// <summary>
    /// Sets the report up the same way as Print, but hands it to FastReport's preview instead of
    /// the printer.
    /// </summary>
    public async Task Preview(ReportFile reportFile, string printer, int numCopies, Dictionary<string, IEnumerable> data)
    {
        var report = new Report();

        if (data != null)
        {
            foreach (var (key, value) in data)
            {
                report.RegisterData(value, key);
            }
        }

        if (reportFile.Content != null && reportFile.Content.Length > 0)
        {
            report.Load(new MemoryStream(reportFile.Content));
        }

        report.PrintSettings.Printer = printer;
        report.PrintSettings.Copies = numCopies;
        report.PrintSettings.ShowDialog = false;
        report.Show();

        await Task.CompletedTask;
    }

    public async Task<bool> Design(ReportFile reportFile, Dictionary<string, IEnumerable> data, Func<ReportFile, Task> callback, bool isReadOnly = false)
    {
        // Set before the designer opens, so that the DesignerLoaded handler from Init sees it when
        // it decides whether Save is visible.
        _isReadOnly = isReadOnly;

        var report = new Report();

        if (data != null)
        {
            foreach (var (key, value) in data)
            {
                report.RegisterData(value, key);
            }
        }

        if (reportFile.Content != null && reportFile.Content.Length > 0)
        {
            report.Load(new MemoryStream(reportFile.Content));
            report.FileName = reportFile.Name;
        }

        // Serializes the designer's report into reportFile.Content, then passes reportFile to
        // callback. Content is replaced even if callback throws. Exceptions from callback are
        // traced, not rethrown, because an async void handler has no caller to receive them.
        async void OnCustomSaveReport(object z, OpenSaveReportEventArgs e)
        {
            if (isReadOnly) return;

            var m = new MemoryStream();
            e.Report.Save(m);
            reportFile.Content = m.ToArray();
            try
            {
                await callback(reportFile);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.TraceError(ex.ToString());
            }
        }

        // Attached only for the length of this Design call and removed afterwards, so saves in
        // later designer sessions do not overwrite this reportFile.
        Config.DesignerSettings.CustomSaveReport += OnCustomSaveReport;
        var res = report.Design();
        Config.DesignerSettings.CustomSaveReport -= OnCustomSaveReport;

        return await Task.FromResult(res);
    }
    #endregion
}
