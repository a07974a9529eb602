using Bralebex.Client.Wpf.ViewModels;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.UI.Wpf.Components;
using Bralebex.UI.Wpf.Managers;

namespace Bralebex.BarnEntry.Views;

/// <summary>
/// The terminal shell: the template's screens along the top, the chosen screen below and the
/// connection status at the bottom. Scanner input typed into the window reaches the current screen
/// through the terminal interface manager.
/// </summary>
public partial class TerminalWindow : BaseTerminalWindow
{
    public TerminalWindow(TerminalViewModel viewModel)
    {
        InitializeComponent();
        DataContext = viewModel;
        viewModel.RequestClose += (_, _) => Close();

        // Terminal dialogs take this window as their owner.
        ServiceLocator.GetRequiredService<TerminalInterfaceManager>().TerminalWindow = this;
    }
}
