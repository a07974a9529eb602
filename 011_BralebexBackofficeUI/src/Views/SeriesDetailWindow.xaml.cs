using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Bralebex.Backoffice.UI.ViewModels;
using Bralebex.UI.Wpf.Components;

namespace Bralebex.Backoffice.UI.Views;

/// <summary>
/// Window that displays the details of a series.
/// </summary>
public partial class SeriesDetailWindow : BackofficeWindow
{
    private readonly SeriesDetailVM _viewModel;

    /// <summary>
    /// Creates a new instance.
    /// </summary>
    /// <param name="seriesId">The unique identifier of the series to edit (null for new series).</param>
    public SeriesDetailWindow(Guid? seriesId = null)
    {
        InitializeComponent();
        // The initializer sets Window only after SeriesDetailVM's constructor returns; a null
        // seriesId means a new series.
        _viewModel = new SeriesDetailVM(seriesId) { Window = this };
        DataContext = _viewModel;
    }

    private void Window_Closing(object sender, CancelEventArgs e)
    {
    }

    private void CancelClick(object sender, RoutedEventArgs e)
    {
        // Close raises Closing, so Window_Closing runs on cancel too.
        Close();
    }
}
