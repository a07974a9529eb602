namespace Bralebex.Client.Wpf.ViewModels;

/// <summary>
/// Handed to a command just before a date picker opens its calendar. Setting Cancel keeps the
/// calendar closed, so the command can offer its own way of choosing the date instead.
/// </summary>
public class OpenPickerContext
{
    public bool Cancel { get; set; }
}
