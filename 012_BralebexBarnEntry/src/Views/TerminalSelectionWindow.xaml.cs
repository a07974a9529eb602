using System.Windows;
using Bralebex.Core.Entities;

namespace Bralebex.BarnEntry.Views;

/// <summary>
/// Asks which of the server's terminals this machine is, on a first start with no terminal in the
/// settings.
/// </summary>
public partial class TerminalSelectionWindow : Window
{
    public Terminal? SelectedTerminal { get; private set; }

    public TerminalSelectionWindow(IEnumerable<Terminal> terminals)
    {
        InitializeComponent();
        TerminalListBox.ItemsSource = terminals;
    }

    private void OkButton_Click(object sender, RoutedEventArgs e)
    {
        if (TerminalListBox.SelectedItem is not Terminal terminal)
        {
            return;
        }

        SelectedTerminal = terminal;
        DialogResult = true;
    }
}
