/*
 * Resolves the validity risk index view model from the service locator and binds it as the data
 * context. Its Window reference is assigned only after binding.
 */
using Bralebex.Backoffice.UI.ViewModels;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.UI.Wpf.Components;
using System.Windows;
using System.Windows.Threading;

namespace Bralebex.Backoffice.UI.Views;

/// <summary>
/// Lógica de interacción para ValidityRiskIndexWindow.xaml
/// </summary>
public partial class ValidityRiskIndexWindow : BackofficeWindow
{
	public ValidityRiskIndexWindow()
	{
		InitializeComponent();

		var viewModel = ServiceLocator.GetRequiredService<ValidityRiskIndexVM>();

		DataContext = viewModel;

		viewModel.Window = this;
	}
}
