using System.Windows;
using Bralebex.UI.Wpf.Components;

namespace Bralebex.Backoffice.UI.Views.Dialogs;

/// <summary>
/// Asks for the name of a new, renamed or duplicated report.
/// </summary>
public partial class ReportNameDialog : BackofficeWindow
{
    public string? Result { get; private set; }

    public ReportNameDialog()
    {
        InitializeComponent();
        Loaded += (_, _) => NameTextBox.Focus();
    }

    /// <summary>
    /// The name the box starts with.
    /// </summary>
    public string InitialName
    {
        set
        {
            NameTextBox.Text = value;
            NameTextBox.SelectAll();
        }
    }

    private void Ok_Click(object sender, RoutedEventArgs e)
    {
        if (string.IsNullOrWhiteSpace(NameTextBox.Text))
            return;

        Result = NameTextBox.Text.Trim();
        DialogResult = true;
    }
}
