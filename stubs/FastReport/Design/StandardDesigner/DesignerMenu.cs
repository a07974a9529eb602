// A plain stand-in for the FastReport package, a report renderer and designer that no registry
// serves; only the members this project calls. It does not render report templates.

using System.Windows;
using System.Windows.Controls;

namespace FastReport.Design.StandardDesigner;

/// <summary>
/// The designer's main menu. The stand-in designer has only File > Save; the other items stand for
/// commands it does not have, so hiding them changes nothing on screen.
/// </summary>
public class DesignerMenu
{
    internal DesignerMenu(MenuItem save)
    {
        miFileSave = new DesignerMenuItem(save);
    }

    public DesignerMenuItem miFileSave { get; }
    public DesignerMenuItem miFileSaveAs { get; } = new(null);
    public DesignerMenuItem miFileSaveToCloud { get; } = new(null);
    public DesignerMenuItem miFileCloudPreview { get; } = new(null);
    public DesignerMenuItem miFileOpenViaCloud { get; } = new(null);
    public DesignerMenuItem miFileSaveWithRandomData { get; } = new(null);
    public DesignerMenuItem miDataAdd { get; } = new(null);
}

public class DesignerMenuItem
{
    private readonly MenuItem? _item;
    private bool _visible = true;

    internal DesignerMenuItem(MenuItem? item)
    {
        _item = item;
    }

    public bool Visible
    {
        get => _visible;
        set
        {
            _visible = value;
            if (_item is not null)
            {
                _item.Visibility = value ? Visibility.Visible : Visibility.Collapsed;
            }
        }
    }
}
