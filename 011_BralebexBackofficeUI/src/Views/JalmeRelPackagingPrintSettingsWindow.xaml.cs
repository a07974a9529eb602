/*
 * Creates JalmeRelPackagingPrintSettingsVM directly, binds it, and lets it close the window.
 */
using Bralebex.Backoffice.UI.ViewModels;
using Bralebex.UI.Wpf.Components;

namespace Bralebex.Backoffice.UI.Views;

public partial class JalmeRelPackagingPrintSettingsWindow : BackofficeWindow
{
    private readonly JalmeRelPackagingPrintSettingsVM _viewModel;

    public JalmeRelPackagingPrintSettingsWindow()
    {
      InitializeComponent();
      _viewModel = new JalmeRelPackagingPrintSettingsVM { Window = this };
      this.DataContext = _viewModel;
      // Close is subscribed as a method group, so the RequestClose delegate must take no
      // parameters.
      _viewModel.RequestClose += this.Close;
    }
}
