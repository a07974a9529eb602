using Bralebex.Backoffice.UI.ViewModels;
using Bralebex.Core.Entities;
using Bralebex.UI.Wpf.Components;

namespace Bralebex.Backoffice.UI.Views;

/// <summary>
/// Lógica de interacción para LotDetailWindow.xaml
/// </summary>
public partial class LotDetailWindow : BackofficeWindow
{
	private readonly LotDetailVM _viewModel;
	
	/// <summary>
	/// Constructor with an existing lot.
	/// </summary>
	/// <param name="lot"></param>
	public LotDetailWindow(
		Lot lot)
	{
		InitializeComponent();

		// The lot is handed to the view model as given. This window has no constructor for a new
		// lot.
		_viewModel = new LotDetailVM(lot) { Window = this };

		DataContext = _viewModel;

		// Closing through the view model sets no DialogResult, so callers get nothing back.
		_viewModel.RequestClose += _viewModel_RequestClose;
	}
	 
	private void _viewModel_RequestClose()
	{
		this.Close();
	}
}
