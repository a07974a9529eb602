// A plain stand-in for the FastReport package, a report renderer and designer that no registry
// serves; only the members this project calls. It does not render report templates.

using System.IO;

namespace FastReport.Export;

/// <summary>Writes a prepared report in a file format.</summary>
public abstract class ExportBase
{
    internal abstract void Export(Report report, Stream stream);
}
