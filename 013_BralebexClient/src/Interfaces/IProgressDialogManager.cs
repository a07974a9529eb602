/*
 * Shows a dialog for an operation that receives an int progress reporter and a cancellation token.
 */
namespace Bralebex.Client.Interfaces;

public interface IProgressDialogManager<T>
{
    T Show(Func<IProgress<int>, CancellationToken, Task<T>> Operation);
}
