// A plain stand-in for the FastReport package, a report renderer and designer that no registry
// serves; only the members this project calls. It does not render report templates.

namespace FastReport;

/// <summary>The buttons the preview window of <see cref="Report.Show"/> has.</summary>
[Flags]
public enum PreviewButtons
{
    Print = 1,
    Navigator = 2,
    Close = 4,
}

public class PreviewSettings
{
    public PreviewButtons Buttons { get; set; } = PreviewButtons.Print | PreviewButtons.Navigator | PreviewButtons.Close;
}
