using Bralebex.Client.Interfaces;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using System;

namespace Bralebex.Client.ViewModels
{
	/// <summary>
	/// Asks for the server address when the client cannot connect. It opens on the address the
	/// client last tried (the saved one); Confirm closes with this view model as the new settings
	/// (host and port); the caller stores them.
	/// </summary>
	public partial class ConfigurationViewModel : ObservableObject, IClientSettings
	{
		/// <summary>
		/// Set by the dialog; called with (true, settings) on confirm and (false, null) on cancel.
		/// </summary>
		public Action<bool, IClientSettings?>? RequestClose;

		[ObservableProperty]
		[NotifyCanExecuteChangedFor(nameof(ConfirmCommand))]
		private string _apiHost = "localhost";

		[ObservableProperty]
		[NotifyCanExecuteChangedFor(nameof(ConfirmCommand))]
		private int _apiPort = 5080;

		public ConfigurationViewModel(IApiClient apiClient)
		{
			ApiHost = apiClient.Domain;
			ApiPort = apiClient.Port;
		}

		[RelayCommand(CanExecute = nameof(CanConfirm))]
		private void Confirm()
		{
			RequestClose?.Invoke(true, this);
		}

		private bool CanConfirm() => !string.IsNullOrWhiteSpace(ApiHost) && ApiPort is > 0 and <= 65535;

		[RelayCommand]
		private void Cancel()
		{
			RequestClose?.Invoke(false, null);
		}
	}
}
