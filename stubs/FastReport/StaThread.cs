// A plain stand-in for the FastReport package, a report renderer and designer that no registry
// serves; only the members this project calls. It does not render report templates.

using System.Runtime.ExceptionServices;

namespace FastReport;

/// <summary>WPF windows and documents need an STA thread; callers may print from the thread pool.</summary>
internal static class StaThread
{
    public static T Run<T>(Func<T> action)
    {
        if (Thread.CurrentThread.GetApartmentState() == ApartmentState.STA)
        {
            return action();
        }

        T result = default!;
        ExceptionDispatchInfo? error = null;
        var thread = new Thread(() =>
        {
            try
            {
                result = action();
            }
            catch (Exception exception)
            {
                error = ExceptionDispatchInfo.Capture(exception);
            }
        });
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        thread.Join();
        error?.Throw();
        return result;
    }

    public static void Run(Action action) => Run(() =>
    {
        action();
        return true;
    });
}
