/*
 * Shows a terminal-styled message box. The view model is built from the message, title, buttons
 * and icon, and its close request stores the chosen MessageDialogResult in Result.
 */
using Bralebex.UI.Enums;
using System.Windows;
using Bralebex.UI.Wpf.Components;
using Bralebex.Client.ViewModels;

namespace Bralebex.Client.Wpf.TerminalDialogs;

public partial class MessageDialog : TerminalDialog
{
	public MessageDialogResult Result { get; private set; }

	public MessageDialog()
	{
		InitializeComponent();
	}

	public MessageDialog(string message, string title = "", MessageDialogButton button = MessageDialogButton.OK, MessageDialogIcon icon = MessageDialogIcon.None)
	{
		var viewModel = new MessageDialogViewModel(message, title, button, icon);
		DataContext = viewModel;
		viewModel.RequestClose += ViewModel_RequestClose;
		InitializeComponent();
	}

	private void ViewModel_RequestClose(MessageDialogResult result)
	{
		Result = result;
		// DialogResult is true for every outcome, so callers tell the buttons apart by reading
		// Result.
		DialogResult = true;
	}
}
