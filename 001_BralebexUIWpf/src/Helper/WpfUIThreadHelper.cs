/*
 * Runs delegates on the application dispatcher's thread, calling them inline when already there
 * and marshalling otherwise. The async overloads return tasks that carry the delegate's completion
 * or exception either way.
 */
using System.Windows;

using Bralebex.UI.Interfaces;

namespace Bralebex.UI.Wpf.Helper;

public sealed class WpfUIThreadHelper : IUIThreadHelper
{
	public void RunOnUIThread(Action action)
	{
		var dispatcher = Application.Current.Dispatcher;
		if (dispatcher.CheckAccess())
			action();
		else
			dispatcher.Invoke(action);
	}

	public Task RunOnUIThreadAsync(Action action)
	{
		var dispatcher = Application.Current.Dispatcher;
		if (dispatcher.CheckAccess())
		{
			try
			{
				action();
				return Task.CompletedTask;
			}
			catch (Exception exception)
			{
				return Task.FromException(exception);
			}
		}

		return dispatcher.InvokeAsync(action).Task;
	}

	public Task RunOnUIThreadAsync(Func<Task> asyncAction)
	{
		var dispatcher = Application.Current.Dispatcher;
		if (dispatcher.CheckAccess())
		{
			try
			{
				return asyncAction();
			}
			catch (Exception exception)
			{
				return Task.FromException(exception);
			}
		}

		// Unwrap makes the returned task complete with the inner task rather than when the
		// delegate merely returns it.
		return dispatcher.InvokeAsync(asyncAction).Task.Unwrap();
	}
}
