/*
 * Code-behind for the logistics adjustment screen, which only loads its XAML.
 */
using System.Windows.Controls;

namespace Bralebex.Client.Wpf.Views;

public partial class LogisticsAdjustmentView : UserControl
{
    public LogisticsAdjustmentView()
    {
        InitializeComponent();
    }
}
