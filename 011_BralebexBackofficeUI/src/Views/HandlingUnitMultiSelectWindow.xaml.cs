/*
 * Hosts a dialog for picking several of the given handling units. Its view model drives the
 * selection and hands the chosen Guid list back through RequestClose.
 */
using System.Windows;
using System.Windows.Controls;

using Bralebex.Backoffice.UI.ViewModels;
using Bralebex.Core.Entities;
using Bralebex.UI.Wpf.Components;

namespace Bralebex.Backoffice.UI.Views;

public partial class HandlingUnitMultiSelectWindow : BackofficeWindow
{
    public List<Guid> Result;

    public HandlingUnitMultiSelectWindow(List<HandlingUnit> handlingUnits)
    {
        var viewModel = new HandlingUnitMultiSelectVM(handlingUnits);
        DataContext = viewModel;
        viewModel.Window = this;

        viewModel.RequestClose += ViewModel_RequestClose;

        InitializeComponent();
    }

    private void ViewModel_RequestClose(bool hasResult, List<Guid> result)
    {
        Result = result;
        // In WPF, setting DialogResult on a window opened with ShowDialog closes it, so Result is
        // stored first.
        DialogResult = hasResult;
    }
}
