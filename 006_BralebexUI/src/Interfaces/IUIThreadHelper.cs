/*
 * Contract for running synchronous or async work on the UI thread.
 */
using System;
using System.Threading.Tasks;

namespace Bralebex.UI.Interfaces;

public interface IUIThreadHelper
{
    void RunOnUIThread(Action action);
    Task RunOnUIThreadAsync(Action action);
    Task RunOnUIThreadAsync(Func<Task> asyncAction);
}
