// A plain stand-in for the FastReport package, a report renderer and designer that no registry
// serves; only the members this project calls. It does not render report templates.

using System.IO;
using System.Text;
using System.Windows.Controls;
using System.Windows.Media;
using FastReport.Design.StandardDesigner;
using FastReport.Utils;

namespace FastReport.Design;

/// <summary>
/// The stand-in designer: the report's definition (the template file's text) in an editor, and a
/// File menu whose Save hands the edited definition to the report and saves it.
/// </summary>
public class DesignerControl : DockPanel
{
    private readonly Report _report;
    private readonly TextBox _editor;

    internal DesignerControl(Report report)
    {
        _report = report;

        var save = new MenuItem { Header = Res.Get("Save") };
        save.Click += (_, _) => Save();
        var close = new MenuItem { Header = Res.Get("Close") };
        close.Click += (_, _) => System.Windows.Window.GetWindow(this)?.Close();

        var file = new MenuItem { Header = Res.Get("File") };
        file.Items.Add(save);
        file.Items.Add(close);
        var menu = new Menu();
        menu.Items.Add(file);
        SetDock(menu, Dock.Top);
        Children.Add(menu);

        _editor = new TextBox
        {
            Text = Encoding.UTF8.GetString(report.Definition),
            AcceptsReturn = true,
            AcceptsTab = true,
            FontFamily = new FontFamily("Consolas"),
            HorizontalScrollBarVisibility = ScrollBarVisibility.Auto,
            VerticalScrollBarVisibility = ScrollBarVisibility.Auto,
        };
        Children.Add(_editor);

        MainMenu = new DesignerMenu(save);
    }

    public DesignerMenu MainMenu { get; }

    /// <summary>Whether Save ran in this session.</summary>
    internal bool Saved { get; private set; }

    private void Save()
    {
        if (!MainMenu.miFileSave.Visible)
        {
            return;
        }

        _report.Definition = Encoding.UTF8.GetBytes(_editor.Text);
        if (!Config.DesignerSettings.OnCustomSaveReport(this, _report))
        {
            if (string.IsNullOrEmpty(_report.FileName))
            {
                var dialog = new Microsoft.Win32.SaveFileDialog { Filter = "FastReport (*.frx)|*.frx" };
                if (dialog.ShowDialog() != true)
                {
                    return;
                }

                _report.FileName = dialog.FileName;
            }

            using var file = File.Create(_report.FileName);
            _report.Save(file);
        }

        Saved = true;
    }
}
