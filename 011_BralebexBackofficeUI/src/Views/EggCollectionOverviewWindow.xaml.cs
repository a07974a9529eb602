/*
 * Creates and binds a new egg collection overview view model, but only at run time.
 */
using Bralebex.Client;
using Bralebex.Backoffice.UI.ViewModels;
using Bralebex.UI.Wpf.Components;
using Microsoft.Extensions.DependencyInjection;
using System.ComponentModel;
using System.Windows;

namespace Bralebex.Backoffice.UI.Views;

/// <summary>
/// Lógica de interacción para EggCollectionOverviewWindow.xaml
/// </summary>
public partial class EggCollectionOverviewWindow : BackofficeWindow
{
	public EggCollectionOverviewWindow()
	{
		InitializeComponent();

		// In the designer the constructor returns early, so no view model is created and the data
		// context stays empty.
		if (DesignerProperties.GetIsInDesignMode(this))
		{
			return;
		}

		var viewModel = new EggCollectionOverviewVM();
		DataContext = viewModel;
	}
}
