/*
 * Resolves the traceability view model from the service locator, gives it a reference back to this
 * window and binds it as the data context.
 */
using Bralebex.Backoffice.UI.ViewModels;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.UI.Wpf.Components;

namespace Bralebex.Backoffice.UI.Views;

/// <summary>
/// Lógica de interacción para TraceabilitySimpleWindow.xaml
/// </summary>
public partial class TraceabilityWindow : BackofficeWindow
{
	public TraceabilityWindow()
	{
		InitializeComponent();

		var viewModel = ServiceLocator.GetRequiredService<TraceabilityVM>();

		viewModel.Window = this;

		DataContext = viewModel;
	}
}
