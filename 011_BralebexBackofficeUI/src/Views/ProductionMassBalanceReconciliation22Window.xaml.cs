/*
 * Hosts ProductionMassBalanceReconciliation22VM and puts one unsaved-changes prompt in front of
 * two exits: reloading and closing. Both handlers first check that DataContext is that view model,
 * then ask ConfirmUnsavedChanges. That method may save a draft, accept the discarded changes, or
 * veto the action.
 */
using System.ComponentModel;
using System.Windows;
using Bralebex.Backoffice.UI.ViewModels;
using Bralebex.Backoffice.UI.ViewModels.ProductionReconciliationV22;
using Bralebex.UI.Wpf.Components;

namespace Bralebex.Backoffice.UI.Views;

/// <summary>
/// Janela dedicada para consultar e alterar a reconciliação da produção na exploração v22.
/// </summary>
public partial class ProductionMassBalanceReconciliation22Window : BackofficeWindow
{
  public ProductionMassBalanceReconciliation22Window()
  {
    InitializeComponent();
    DataContext = new ProductionMassBalanceReconciliation22VM();
  }

  private void ReloadButton_Click(object sender, RoutedEventArgs e)
  {
    // If DataContext holds anything else, the reload is silently skipped.
    if (DataContext is not ProductionMassBalanceReconciliation22VM viewModel)
    {
      return;
    }

    if (!ConfirmUnsavedChanges(viewModel))
    {
      return;
    }

    viewModel.LoadCommand.Execute(null);
  }

  private void Window_Closing(object sender, CancelEventArgs e)
  {
    if (DataContext is not ProductionMassBalanceReconciliation22VM viewModel)
    {
      return;
    }

    // A false answer sets Cancel so the window stays open; with any other DataContext, closing
    // proceeds unchecked.
    if (!ConfirmUnsavedChanges(viewModel))
    {
      e.Cancel = true;
    }
  }

  private static bool ConfirmUnsavedChanges(ProductionMassBalanceReconciliation22VM viewModel)
  {
    // No prompt is shown when nothing is pending or the document is finalized, and the action goes
    // ahead.
    if (!viewModel.HasUnsavedChanges || viewModel.IsFinalized)
    {
      return true;
    }

    var result = MessageBox.Show(
      "Existem alterações por guardar.\n\nSim: guardar o rascunho e continuar.\nNão: descartar as alterações e continuar.\nCancelar: permanecer neste documento.",
      "Reconciliação da produção — exploração v22",
      MessageBoxButton.YesNoCancel,
      MessageBoxImage.Warning);

    switch (result)
    {
      case MessageBoxResult.Yes:
        // Yes runs SaveDraftCommand and then lets the reload or close continue.
        viewModel.SaveDraftCommand.Execute(null);
        return true;
      case MessageBoxResult.No:
        // No calls AcceptDiscardedChanges and continues without saving.
        viewModel.AcceptDiscardedChanges();
        return true;
      // Cancel, including dismissing the box with its close button, which YesNoCancel maps to
      // Cancel, returns false.
      default:
        return false;
    }
  }
}
