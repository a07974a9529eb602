using System.Windows;
using Bralebex.UI.Wpf.Components;

namespace Bralebex.Client.Wpf.Dialogs;

/// <summary>
/// Runs an operation once the dialog is shown, with a progress bar the operation reports to (0 to
/// 100) and a Cancel button that signals its token. On success the dialog closes with true and
/// OperationResult holds what the operation returned; on cancellation or failure it closes with
/// false and Error holds the failure.
/// </summary>
public partial class GenericProgressDialog : TerminalDialog
{
    private readonly Func<IProgress<int>, CancellationToken, Task<object?>> _operation;
    private readonly CancellationTokenSource _cancellationTokenSource;

    public object? OperationResult { get; private set; }

    public Exception? Error { get; private set; }

    private GenericProgressDialog(Func<IProgress<int>, CancellationToken, Task<object?>> operation, CancellationTokenSource cancellationTokenSource)
    {
        _operation = operation;
        _cancellationTokenSource = cancellationTokenSource;

        InitializeComponent();
        Loaded += GenericProgressDialog_Loaded;
    }

    public static GenericProgressDialog Create<T>(Func<IProgress<int>, CancellationToken, Task<T>> operation, CancellationTokenSource cancellationTokenSource)
    {
        return new GenericProgressDialog(async (progress, ct) => await operation(progress, ct), cancellationTokenSource);
    }

    private async void GenericProgressDialog_Loaded(object sender, RoutedEventArgs e)
    {
        // Progress<T> raises its reports on the thread that created it, here the UI thread.
        var progress = new Progress<int>(value => ProgressBar.Value = Math.Clamp(value, 0, 100));

        try
        {
            OperationResult = await Task.Run(() => _operation(progress, _cancellationTokenSource.Token));
            DialogResult = true;
        }
        catch (OperationCanceledException)
        {
            DialogResult = false;
        }
        catch (Exception ex)
        {
            Error = ex;
            DialogResult = false;
        }
    }

    private void CancelButton_Click(object sender, RoutedEventArgs e)
    {
        CancelButton.IsEnabled = false;
        _cancellationTokenSource.Cancel();
    }
}
