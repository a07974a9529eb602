// A plain stand-in for the FastReport package, a report renderer and designer that no registry
// serves; only the members this project calls. It does not render report templates.

using FastReport.Design;

namespace FastReport.Utils;

/// <summary>Settings shared by every report.</summary>
public static class Config
{
    public static DesignerSettings DesignerSettings { get; } = new();

    public static PreviewSettings PreviewSettings { get; } = new();

    /// <summary>
    /// FastReport compiles report scripts here ahead of use. This stand-in has no script engine,
    /// so there is nothing to compile.
    /// </summary>
    public static void CompilerWarmup()
    {
    }
}
