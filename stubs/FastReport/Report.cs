// A plain stand-in for the FastReport package, a report renderer and designer that no registry
// serves; only the members this project calls. It does not render report templates: it keeps the
// template file as it is (load, save, edit as text in its designer) together with the registered
// data, and its prepared output is a plain listing of that data, which it shows, prints and exports.

using System.IO;
using System.Collections;
using System.Printing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using FastReport.Design;
using FastReport.Export;
using FastReport.Utils;

namespace FastReport;

public class Report
{
    private readonly List<(string Name, IEnumerable Data)> _data = [];

    /// <summary>The report template file's bytes, as loaded or as last edited in the designer.</summary>
    internal byte[] Definition { get; set; } = [];

    /// <summary>Output lines of the last <see cref="Prepare"/>; null until then.</summary>
    internal List<string>? PreparedLines { get; private set; }

    public string FileName { get; set; } = string.Empty;

    public PrintSettings PrintSettings { get; } = new();

    /// <summary>Makes the data available to the report under the name; a second call with a name replaces it.</summary>
    public void RegisterData(IEnumerable data, string name)
    {
        _data.RemoveAll(registered => registered.Name == name);
        _data.Add((name, data));
    }

    public void Load(string fileName)
    {
        Definition = File.ReadAllBytes(fileName);
        FileName = fileName;
        PreparedLines = null;
    }

    public void Load(Stream stream)
    {
        using var buffer = new MemoryStream();
        stream.CopyTo(buffer);
        Definition = buffer.ToArray();
        PreparedLines = null;
    }

    public void Save(Stream stream)
    {
        stream.Write(Definition);
    }

    /// <summary>
    /// Builds the output: the report's name, then each registered data source with a header of
    /// the item properties and one line per item.
    /// </summary>
    public bool Prepare()
    {
        var lines = new List<string>();
        if (!string.IsNullOrEmpty(FileName))
        {
            lines.Add(Path.GetFileNameWithoutExtension(FileName));
            lines.Add(string.Empty);
        }

        foreach (var (name, data) in _data)
        {
            lines.Add(name);
            lines.AddRange(DataListing.Lines(data));
            lines.Add(string.Empty);
        }

        PreparedLines = lines;
        return true;
    }

    public void Print()
    {
        Prepare();
        PrintPrepared();
    }

    /// <summary>Prints the output of the last <see cref="Prepare"/> with <see cref="PrintSettings"/>.</summary>
    public void PrintPrepared()
    {
        var lines = PreparedLines ?? throw new InvalidOperationException("The report has not been prepared.");
        StaThread.Run(() =>
        {
            var dialog = new PrintDialog();
            if (!string.IsNullOrEmpty(PrintSettings.Printer))
            {
                dialog.PrintQueue = FindPrintQueue(PrintSettings.Printer);
            }

            dialog.PrintTicket.CopyCount = PrintSettings.Copies;
            if (PrintSettings.ShowDialog && dialog.ShowDialog() != true)
            {
                return;
            }

            var document = CreateDocument(lines);
            document.PageWidth = dialog.PrintableAreaWidth;
            document.PageHeight = dialog.PrintableAreaHeight;
            document.ColumnWidth = dialog.PrintableAreaWidth;
            dialog.PrintDocument(((IDocumentPaginatorSource)document).DocumentPaginator, DocumentName);
        });
    }

    /// <summary>Prepares the report and shows the output in a preview window until it is closed.</summary>
    public void Show()
    {
        Prepare();
        var lines = PreparedLines!;
        StaThread.Run(() =>
        {
            var buttons = Config.PreviewSettings.Buttons;
            var window = new Window { Title = $"{Res.Get("Preview")} - {DocumentName}", Width = 900, Height = 700 };
            var bar = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right };
            if (buttons.HasFlag(PreviewButtons.Print))
            {
                var print = new Button { Content = Res.Get("Print"), Margin = new Thickness(4), Padding = new Thickness(12, 2, 12, 2) };
                print.Click += (_, _) => PrintPrepared();
                bar.Children.Add(print);
            }

            if (buttons.HasFlag(PreviewButtons.Close))
            {
                var close = new Button { Content = Res.Get("Close"), Margin = new Thickness(4), Padding = new Thickness(12, 2, 12, 2) };
                close.Click += (_, _) => window.Close();
                bar.Children.Add(close);
            }

            // Page navigation comes with the paged viewer; without it the output scrolls as one page.
            FrameworkElement viewer = buttons.HasFlag(PreviewButtons.Navigator)
                ? new FlowDocumentPageViewer { Document = CreateDocument(lines) }
                : new FlowDocumentScrollViewer { Document = CreateDocument(lines) };

            var root = new DockPanel();
            DockPanel.SetDock(bar, Dock.Bottom);
            root.Children.Add(bar);
            root.Children.Add(viewer);
            window.Content = root;
            window.ShowDialog();
        });
    }

    /// <summary>Opens the designer until it is closed; true when the report was saved in it.</summary>
    public bool Design()
    {
        return StaThread.Run(() =>
        {
            var designer = new DesignerControl(this);
            var window = new Window
            {
                Title = string.IsNullOrEmpty(FileName) ? Res.Get("Designer") : $"{Res.Get("Designer")} - {FileName}",
                Width = 1000,
                Height = 750,
                Content = designer,
            };
            window.Loaded += (_, _) => Config.DesignerSettings.OnDesignerLoaded(designer);
            window.Closed += (_, _) => Config.DesignerSettings.OnDesignerClosed(designer);
            window.ShowDialog();
            return designer.Saved;
        });
    }

    /// <summary>Writes the prepared output in the export's format; prepares the report first if needed.</summary>
    public void Export(ExportBase export, Stream stream)
    {
        if (PreparedLines is null)
        {
            Prepare();
        }

        export.Export(this, stream);
    }

    internal string DocumentName => string.IsNullOrEmpty(FileName) ? "Report" : Path.GetFileNameWithoutExtension(FileName);

    private static PrintQueue FindPrintQueue(string fullName)
    {
        var server = new LocalPrintServer();
        var queues = server.GetPrintQueues([EnumeratedPrintQueueTypes.Local, EnumeratedPrintQueueTypes.Connections]);
        return queues.FirstOrDefault(queue => queue.FullName == fullName)
            ?? throw new InvalidOperationException($"Printer '{fullName}' was not found.");
    }

    private static FlowDocument CreateDocument(IEnumerable<string> lines)
    {
        var document = new FlowDocument { FontFamily = new FontFamily("Consolas"), FontSize = 11, PagePadding = new Thickness(48) };
        foreach (var line in lines)
        {
            document.Blocks.Add(new Paragraph(new Run(line)) { Margin = new Thickness(0) });
        }

        return document;
    }
}
