namespace Bralebex.Server.Web.Models;

/// <summary>
/// The five pass/fail checks of a document line's quality control (QualityControlDialog).
/// </summary>
public class DummyQualityControlModel
{
    public bool Parameter1 { get; set; }
    public bool Parameter2 { get; set; }
    public bool Parameter3 { get; set; }
    public bool Parameter4 { get; set; }
    public bool Parameter5 { get; set; }
}
