using Bralebex.Client.ViewModels;
using Bralebex.Core.Entities;
using System.Windows;
using System.Windows.Controls;

namespace Bralebex.Client.Wpf.BackofficeWindows;
/// <summary>
/// Interaction logic for EggGraderProductSearchWindow.xaml
/// </summary>
public partial class EggGraderProductSearchWindow : Bralebex.UI.Wpf.Components.BackofficeWindow
{
    /// <summary>
    /// The selected product. Null for no selection or the window being cancelled.
    /// </summary>
    public EggGraderProduct? Result;

    /// <summary>
    /// Passes the optional includes straight to the view model. Null is allowed and becomes the
    /// default.
    /// </summary>
    public EggGraderProductSearchWindow(string[]? includes = null)
    {
        var vm = new EggGraderProductSearchViewModel(includes);
        DataContext = vm;
        // The handler is attached before InitializeComponent, so a close request raised while the
        // XAML loads still sets Result and DialogResult.
        vm.RequestClose += ViewModel_RequestClose;
        InitializeComponent();
    }

    private void ViewModel_RequestClose(bool hasResult, EggGraderProduct? result)
    {
        Result = result;
        // Setting DialogResult closes a window opened with ShowDialog, so Result must be assigned
        // first.
        DialogResult = hasResult;
    }
}
