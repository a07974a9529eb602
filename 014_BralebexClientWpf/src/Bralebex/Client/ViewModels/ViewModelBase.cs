using CommunityToolkit.Mvvm.ComponentModel;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.UI.Interfaces;
using System.Threading.Tasks;

namespace Bralebex.Client.ViewModels
{
	/// <summary>
	/// Base of the view models that load their data once, after their view is shown: the view awaits
	/// EnsureInitializedAsync, which runs InitializeAsync a single time; IsInitialized turns true once
	/// that first load has finished.
	/// </summary>
	public abstract partial class ViewModelBase : ObservableObject, IAsyncInitializable
	{
		protected readonly IUIThreadHelper _uiThreadHelper;

		private Task? _initializeTask;

		[ObservableProperty]
		public partial bool IsBusy { get; set; }

		public bool IsInitialized { get; private set; }

		protected ViewModelBase()
		{
			_uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();
		}

		public Task EnsureInitializedAsync()
		{
			return _initializeTask ??= InitializeOnceAsync();
		}

		private async Task InitializeOnceAsync()
		{
			await InitializeAsync();
			IsInitialized = true;
		}

		protected virtual Task InitializeAsync() => Task.CompletedTask;
	}
}
