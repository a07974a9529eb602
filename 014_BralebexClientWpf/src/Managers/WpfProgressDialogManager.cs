/*
 * Runs a cancellable operation that reports progress inside a modal GenericProgressDialog and
 * returns its value. It returns default, which is null under the class constraint, when the dialog
 * does not end with a true result or its OperationResult is not a T.
 */
using System;
using Bralebex.Client.Interfaces;
using Bralebex.Client.Wpf.Dialogs;
using System.Threading;
using System.Threading.Tasks;

namespace Bralebex.Client.Wpf.Managers
{
    public class WpfProgressDialogManager<T> : IProgressDialogManager<T> where T : class
    {
        public T Show(
            Func<IProgress<int>, CancellationToken, Task<T>> operation)
        {
            var cancellationTokenSource = new CancellationTokenSource();

            // Create dialog using existing GenericProgressDialog
            var dialog = GenericProgressDialog.Create<T>(
                async (progress, ct) =>
                {
                    return await operation(progress, ct);
                },
                cancellationTokenSource);

            // Show modally
            var dialogResult = dialog.ShowDialog();

            // Extract result
            if (dialogResult.HasValue && dialogResult.Value &&
                dialog.OperationResult is T result)
            {
                return result;
            }

            return default;
        }
    }
}
