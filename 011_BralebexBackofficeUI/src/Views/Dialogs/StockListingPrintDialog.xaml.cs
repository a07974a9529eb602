/*
 * Window_Loaded fills the printer list from the local and connected print queues and preselects a
 * printer. It then loads the reports of the stock-listing type and selects the first one.
 * Print_Click checks that a printer and a report are chosen and that the copies field holds a
 * whole number of at least 1. It then sets Result and closes with DialogResult true; otherwise it
 * warns and stays open.
 */
using System.Printing;
using System.Windows;
using Bralebex.Backoffice.Services;
using Bralebex.Core.Entities;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.Reporting.Interfaces;
using Bralebex.UI.Wpf.Components;

namespace Bralebex.Backoffice.UI.Views.Dialogs;

/// <summary>
/// The printer, stock-listing report and number of copies chosen for printing the stock listing.
/// </summary>
public sealed record StockListingPrintOptions(string Printer, string ReportFileId, int NumCopies);

/// <summary>
/// Asks where and how to print the stock listing. The printer starts on this workstation's
/// stock-listing printer; the reports offered are those of the stock-listing type.
/// </summary>
public partial class StockListingPrintDialog : BackofficeWindow
{
    /// <summary>
    /// The report type id whose report files are offered in the report list.
    /// </summary>
    private const string StockListingReportTypeId = "stocklisting";

    public StockListingPrintOptions? Result { get; private set; }

    public StockListingPrintDialog()
    {
        InitializeComponent();
    }

    private async void Window_Loaded(object sender, RoutedEventArgs e)
    {
        var printers = new LocalPrintServer()
            .GetPrintQueues([EnumeratedPrintQueueTypes.Local, EnumeratedPrintQueueTypes.Connections])
            .Select(queue => queue.FullName)
            .ToList();
        PrinterComboBox.ItemsSource = printers;

        var workstation = ServiceLocator.GetRequiredService<BackofficeWorkstationManager>().Current;
        // A workstation with no stock-listing printer, or one not installed here, falls back to
        // the first printer; with no printers installed, nothing is selected.
        PrinterComboBox.SelectedItem = printers.FirstOrDefault(p => p == workstation?.StockListingPrinterName) ?? printers.FirstOrDefault();

        var reports = await ServiceLocator.GetRequiredService<IReportFileService>().GetByTypeIdAsync(StockListingReportTypeId);
        ReportComboBox.ItemsSource = reports;
        ReportComboBox.SelectedItem = reports.FirstOrDefault();
    }

    private void Print_Click(object sender, RoutedEventArgs e)
    {
        if (PrinterComboBox.SelectedItem is not string printer || ReportComboBox.SelectedItem is not ReportFile report)
        {
            MessageBox.Show(this, "Escolha a impressora e o relatório.", Title, MessageBoxButton.OK, MessageBoxImage.Warning);
            return;
        }

        // Text such as "0", "-2" or "abc" is refused, while "3" gives three copies.
        if (!int.TryParse(CopiesTextBox.Text, out var numCopies) || numCopies < 1)
        {
            MessageBox.Show(this, "Número de cópias inválido.", Title, MessageBoxButton.OK, MessageBoxImage.Warning);
            return;
        }

        Result = new StockListingPrintOptions(printer, report.Id, numCopies);
        DialogResult = true;
    }
}
