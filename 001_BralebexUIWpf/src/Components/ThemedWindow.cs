using System.Windows;
using System.Windows.Threading;

namespace Bralebex.UI.Wpf.Components;

public abstract class ThemedWindow : Window
{
    protected ThemedWindow()
    {
        // Implicit styles do not reach derived window types, so the style is looked up by the
        // Window key.
        SetResourceReference(StyleProperty, typeof(Window));
    }

    /// <summary>
    ///     Suitable for ShowDialog() of <see cref="Window" /> which needs to be marshalled to the UI Thread if invoked from a
    ///     background thread.
    /// </summary>
    /// <remarks>
    ///     NOTE: Marking this method as Async will suspend the Window until results are returned. Because StyleCop
    ///     suggests, all Task returning methods are named as *Async.
    /// </remarks>
    public Task<bool?> ShowDialogSafeAsync()
    {
        // With no Application, the dialog is shown on the calling thread. Otherwise it is queued
        // on the UI dispatcher at ContextIdle, and the task completes when the dialog closes.
        return Application.Current == null
            ? Task.FromResult(ShowDialog())
            : Application.Current.Dispatcher.InvokeAsync(() => ShowDialog(), DispatcherPriority.ContextIdle).Task;
    }
}
