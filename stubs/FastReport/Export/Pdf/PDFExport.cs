// A plain stand-in for the FastReport package, a report renderer and designer that no registry
// serves; only the members this project calls. It does not render report templates.

using System.IO;
using System.Globalization;
using System.Text;

namespace FastReport.Export.Pdf;

/// <summary>
/// Writes the prepared output as a plain PDF: A4 pages of Helvetica text, one output line a line
/// (characters outside Latin-1 become '?').
/// </summary>
public class PDFExport : ExportBase
{
    private const int PageWidth = 595;
    private const int PageHeight = 842;
    private const int Margin = 50;
    private const int FontSize = 10;
    private const int Leading = 12;
    private const int LinesPerPage = (PageHeight - 2 * Margin) / Leading;

    internal override void Export(Report report, Stream stream)
    {
        var lines = report.PreparedLines ?? [];
        var pages = lines.Chunk(LinesPerPage).ToList();
        if (pages.Count == 0)
        {
            pages.Add([]);
        }

        var pdf = new PdfWriter(stream);
        pdf.Write("%PDF-1.4\n");

        // Objects: 1 catalog, 2 page tree, 3 font, then a page and its content stream per page.
        var pageIds = pages.Select((_, index) => 4 + index * 2).ToList();
        pdf.Object(1, "<< /Type /Catalog /Pages 2 0 R >>");
        pdf.Object(2, $"<< /Type /Pages /Kids [{string.Join(" ", pageIds.Select(id => $"{id} 0 R"))}] /Count {pages.Count} >>");
        pdf.Object(3, "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>");

        for (var index = 0; index < pages.Count; index++)
        {
            var pageId = pageIds[index];
            pdf.Object(pageId,
                $"<< /Type /Page /Parent 2 0 R /MediaBox [0 0 {PageWidth} {PageHeight}] " +
                $"/Resources << /Font << /F1 3 0 R >> >> /Contents {pageId + 1} 0 R >>");

            var content = new StringBuilder();
            content.Append(CultureInfo.InvariantCulture,
                $"BT /F1 {FontSize} Tf {Leading} TL {Margin} {PageHeight - Margin - FontSize} Td\n");
            foreach (var line in pages[index])
            {
                content.Append('(').Append(Escape(line)).Append(") Tj T*\n");
            }

            content.Append("ET\n");
            var bytes = Encoding.Latin1.GetBytes(content.ToString());
            pdf.StreamObject(pageId + 1, bytes);
        }

        pdf.Finish(rootId: 1);
    }

    private static string Escape(string line)
        => line.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)").Replace("\t", "    ").Replace("\r", "").Replace("\n", " ");

    /// <summary>Writes objects and records their offsets for the cross-reference table.</summary>
    private sealed class PdfWriter(Stream stream)
    {
        private readonly SortedDictionary<int, long> _offsets = [];
        private long _position;

        public void Write(string text) => Write(Encoding.Latin1.GetBytes(text));

        public void Object(int id, string body)
        {
            _offsets[id] = _position;
            Write($"{id} 0 obj\n{body}\nendobj\n");
        }

        public void StreamObject(int id, byte[] data)
        {
            _offsets[id] = _position;
            Write($"{id} 0 obj\n<< /Length {data.Length} >>\nstream\n");
            Write(data);
            Write("\nendstream\nendobj\n");
        }

        public void Finish(int rootId)
        {
            var xref = _position;
            var builder = new StringBuilder();
            builder.Append($"xref\n0 {_offsets.Count + 1}\n0000000000 65535 f \n");
            foreach (var offset in _offsets.Values)
            {
                builder.Append($"{offset:D10} 00000 n \n");
            }

            builder.Append($"trailer\n<< /Size {_offsets.Count + 1} /Root {rootId} 0 R >>\nstartxref\n{xref}\n%%EOF\n");
            Write(builder.ToString());
        }

        private void Write(byte[] data)
        {
            stream.Write(data);
            _position += data.Length;
        }
    }
}
