using System.Windows;

using Bralebex.Backoffice.UI.ViewModels;

using Bralebex.UI.Wpf.Components;

namespace Bralebex.Backoffice.UI.Views
{
    /// <summary>
    /// Code-behind da janela de configuração do posto de trabalho.
    /// Responsabilidade: manter a ligação ao ViewModel e fechar a janela.
    /// </summary>
    public partial class WorkstationConfigurationWindow : BackofficeWindow
    {
        private readonly WorkstationConfigurationVM _viewModel;

        /// <summary>Cria a janela e liga o pedido de fecho do ViewModel.</summary>
        public WorkstationConfigurationWindow()
        {
            InitializeComponent();
            // The view model is created directly here, not resolved from the container.
            _viewModel = new WorkstationConfigurationVM();
            _viewModel.Window = this;
            DataContext = _viewModel;
            // Closing is driven by the view model's RequestClose, and the subscription lasts as
            // long as both objects.
            _viewModel.RequestClose += Close;
        }
    }
}
