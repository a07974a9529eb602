/*
 * Resolves the pending collections transport view model from the service locator and binds it,
 * linking it back to this window.
 */
using Bralebex.Backoffice.UI.ViewModels;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.UI.Wpf.Components;
using System.ComponentModel;
using System.Windows;

namespace Bralebex.Backoffice.UI.Views;

  /// <summary>
  /// Lógica de interacción para PendingCollectionsTransportWindow.xaml
  /// </summary>
public partial class PendingCollectionsTransportWindow : BackofficeWindow
{
	public PendingCollectionsTransportWindow()
	{
		InitializeComponent();

		// In design mode the constructor returns before the service locator is used, so the
		// designer can show the window without a data context.
		if (DesignerProperties.GetIsInDesignMode(this))
		{
			return;
		}

		var viewModel = ServiceLocator.GetRequiredService<PendingCollectionsTransportVM>();

		viewModel.Window = this;

		DataContext = viewModel;
	}
}
