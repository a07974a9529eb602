/*
 * Hosts the terminal's screens. It loads the session's terminal first, then that terminal's
 * template, and lists the template's active screens in SortOrder. Selecting a screen swaps
 * CurrentView to a cached view for that screen's code. Text from TerminalInterfaceManager goes to
 * the current view's DataContext. A connection label and colour follow the API client's connect
 * and disconnect events. A template-change event reloads the screens. Failures are shown through
 * the message dialog service, and a failed start raises RequestClose.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bralebex.Client.Interfaces;
using Bralebex.Client.Managers;
using Bralebex.Client.Wpf.Views;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.Events.Events;
using Bralebex.Events.Interfaces;
using Bralebex.UI.Interfaces;
using Bralebex.UI.Wpf.Interfaces;
using Bralebex.UI.Wpf.Managers;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using static Bralebex.DependencyInjection.Infrastructure.ServiceLocator;

namespace Bralebex.Client.Wpf.ViewModels;

public partial class TerminalViewModel : ObservableObject
{
	readonly IEntityEventStore _entityEventStore;
	readonly ILogger<TerminalViewModel> _logger;
	readonly IMessageDialogService _messageDialogService;
	readonly TerminalInterfaceManager _terminalInterfaceManager;
	readonly ITerminalService _terminalService;
	readonly ITerminalScreenService _terminalScreenService;
	readonly ITerminalTemplateService _terminalTemplateService;
	readonly SessionManager _sessionManager;
	readonly IUIThreadHelper _uiThreadHelper;
	Terminal _terminal;

	public event EventHandler RequestClose;

	readonly IApiClient _apiClient;

	/// <summary>
	/// Views are cached by screen Code and never removed, so a screen keeps its view, and that
	/// view's state, across selection changes.
	/// </summary>
	readonly Dictionary<string, UserControl> _terminalScreenViews = new();

	[ObservableProperty]
	public partial ObservableCollection<TerminalScreen> TerminalScreens { get; set; } = new();

	[ObservableProperty]
	public partial TerminalScreen SelectedTerminalScreen { get; set; }

	[ObservableProperty]
	public partial UserControl CurrentView { get; set; }

	[ObservableProperty]
	public partial bool HasOfflineSupport { get; set; } = false;

	[ObservableProperty]
	public partial Visibility ConnectionStatusBarVisibility { get; set; } = Visibility.Collapsed;

	[ObservableProperty]
	public partial string ConnectionStatusLabel { get; set; } = "Sem ligação";

	[ObservableProperty]
	public partial string ConnectionStatusColor { get; set; } = "#99FF0000"; // Red with opacity 0.6

	public TerminalViewModel()
	{
		_apiClient = GetRequiredService<IApiClient>();
		_entityEventStore = GetRequiredService<IEntityEventStore>();
		_logger = GetRequiredService<ILogger<TerminalViewModel>>();
		_messageDialogService = GetRequiredService<IMessageDialogService>();
		_terminalInterfaceManager = GetRequiredService<TerminalInterfaceManager>();
		_terminalService = GetRequiredService<ITerminalService>();
		_terminalScreenService = GetRequiredService<ITerminalScreenService>();
		_terminalTemplateService = GetRequiredService<ITerminalTemplateService>();
		_sessionManager = GetRequiredService<SessionManager>();
		_uiThreadHelper = GetRequiredService<IUIThreadHelper>();

		_apiClient.Connected += async () =>
		{
			await RefreshConnectionStatus(true);
		};

		_apiClient.Disconnected += async () =>
		{
			await RefreshConnectionStatus(false);
		};

		// RefreshConnectionStatus finishes synchronously, so the initial label and colour are set
		// before the constructor returns, even without an await.
		RefreshConnectionStatus(_apiClient.IsConnected);


		// The status bar starts collapsed and is shown only for sessions with offline support.
		if (_sessionManager.HasOfflineSupport)
		{
			ConnectionStatusBarVisibility = Visibility.Visible;
		}

		_entityEventStore.RegisterHandler<EntityChangedEvent<TerminalTemplate, Guid>>(
			async (evt) =>
			{
				// Only changes to this terminal's own template matter. Events for other templates,
				// or arriving before the terminal has loaded or when it has no template, are
				// ignored.
				if (_terminal?.TerminalTemplateId is null
					|| _terminal.TerminalTemplateId != evt.EntityId)
				{
					return;
				}

				await RefreshTerminalScreens();
			});

		_terminalInterfaceManager.InputReceivedAsync = _terminalInterfaceManager_InputReceivedAsync;

		// Not awaited. InitializeAsync catches its own exceptions, so a failure is reported
		// through the dialog and RequestClose rather than lost.
		InitializeAsync();
	}

	/// <summary>
	/// Text is forwarded only when a screen is selected, its view is cached, and the current view's
	/// DataContext implements ITextInputHandler. Otherwise the input is dropped.
	/// </summary>
	private async Task _terminalInterfaceManager_InputReceivedAsync(string text)
	{
		if (SelectedTerminalScreen is null)
		{
			return;
		}

		if (!_terminalScreenViews.TryGetValue(SelectedTerminalScreen.Code, out var view))
		{
			return;
		}

		if (CurrentView?.DataContext is not ITextInputHandler textInputHandler)
		{
			return;
		}

		await textInputHandler.HandleTextInputAsync(text);
	}

	private async Task RefreshConnectionStatus(bool isConnected)
	{
		if (isConnected)
		{
			ConnectionStatusLabel = "Ligado ao servidor";
			ConnectionStatusColor = "#9900FF00"; // Green with opacity
		}
		else
		{
			ConnectionStatusLabel = "Sem ligação";
			ConnectionStatusColor = "#99FF0000"; // Red with opacity
		}

		await Task.CompletedTask;
	}

	/// <summary>
	/// The terminal must load before the screens, because RefreshTerminalScreens reads
	/// _terminal.TerminalTemplateId. Errors from RefreshTerminalScreens are handled inside it and
	/// do not reach this catch.
	/// </summary>
	async Task InitializeAsync()
	{
		try
		{
			await RefreshTerminal();

			await Task.WhenAll(
				RefreshTerminalScreens()
			);
		}
		catch (Exception ex)
		{
			_messageDialogService.Show(ex.Message, "Error - TerminalViewModel.InitializeAsync");

			RequestClose?.Invoke(this, EventArgs.Empty);
		}
	}

	private async Task RefreshTerminal()
	{
		await _uiThreadHelper.RunOnUIThreadAsync(async () =>
		{
			// If the session has no TerminalId, .Value throws InvalidOperationException, which
			// InitializeAsync catches before closing.
			var terminal = await _terminalService.FindByIdAsync(_sessionManager.TerminalId!.Value);
			_terminal = terminal;
		});
	}

	private async Task RefreshTerminalScreens()
	{
		try
		{
			// The code is captured before the list is cleared so the same screen can be reselected
			// after the reload.
			var selectedTerminalScreenCode = SelectedTerminalScreen?.Code;

			await _uiThreadHelper.RunOnUIThreadAsync(async () =>
			{
				TerminalScreens.Clear();
			});

			if (_terminal.TerminalTemplateId is null)
			{
				return;
			}

			// Names the template's screen links and each link's TerminalScreen as navigation paths
			// for the lookup.
			var includes = new[] { nameof(TerminalTemplate.TerminalTemplateScreens), $"{nameof(TerminalTemplate.TerminalTemplateScreens)}.{nameof(TerminalTemplateScreen.TerminalScreen)}" };

			var terminalTemplate = await _terminalTemplateService.FindByIdAsync(_terminal.TerminalTemplateId!.Value, includes);

			if(terminalTemplate is null 
				|| terminalTemplate.TerminalTemplateScreens is null 
				|| terminalTemplate.TerminalTemplateScreens.Count <= 0)
			{
				return;
			}

			// Links without a screen are skipped, the rest are ordered by SortOrder, and inactive
			// screens are dropped. For example, C (sort 0), B (sort 1, inactive) and A (sort 2)
			// give C, A.
			var terminalScreens = terminalTemplate.TerminalTemplateScreens
				.Where(ts => ts.TerminalScreen is not null)
				.OrderBy(ts => ts.SortOrder)
				.Select(ts => ts.TerminalScreen!)
				.Where(ts => ts.IsActive)
				.ToList();

			await _uiThreadHelper.RunOnUIThreadAsync(async () =>
			{
				foreach (var terminalScreen in terminalScreens)
				{
					TerminalScreens.Add(terminalScreen);
				}

				if (!string.IsNullOrWhiteSpace(selectedTerminalScreenCode))
				{
					// If the earlier screen is no longer listed, this yields null and the next
					// check falls back to the first screen. An empty list leaves the selection
					// null, which clears CurrentView.
					SelectedTerminalScreen = TerminalScreens.FirstOrDefault(ts => ts.Code == selectedTerminalScreenCode);
				}

				if (SelectedTerminalScreen is null)
				{
					SelectedTerminalScreen = TerminalScreens.FirstOrDefault();
				}
			});
		}

		catch (Exception ex)
		{
			// The error is logged and shown but not rethrown, so the list may stay empty after a
			// failure.
			_logger.LogError(ex, ex.Message);
			_messageDialogService.Show(ex.Message, "");
		}
	}

	UserControl GetOrCreateView(TerminalScreen terminalScreen)
	{
		if (!_terminalScreenViews.ContainsKey(terminalScreen.Code))
		{
			// Codes with no view mapping throw here. OnSelectedTerminalScreenChanged catches the
			// exception and shows it, and the previous CurrentView stays.
			var view = GetView(terminalScreen.Code) ?? throw new Exception($"Não foi possivel construir ecra: {terminalScreen.Name}");

			_terminalScreenViews.Add(terminalScreen.Code, view);
		}

		return _terminalScreenViews[terminalScreen.Code];
	}

	static UserControl GetView(string code)
	{
		// Maps each known screen code to a new view. Only the production view gets its view model
		// from the service container. Unknown codes give null.
		return code switch
		{
			"eggEntry" => new StockEntryView(),
			"eggTransport" => new EggTransportView(),
			"transportReceipt" => new TransportReceiptView(),
			"supplierReceipt" => new SupplierReceiptView(),
			"eggsReceipt" => new EggReceiptView(),
			"internalMovement" => new InternalMovementView(),
			"quickMovement" => new QuickMovementView(),
			"shipping" => new ShippingView(),
			"production" => new ProductionRunView(GetRequiredService<ProductionRunViewModel>()),
			"productionConfirmation" => new ProductionConfirmationView(),
			"packingMaterialTransport" => new PackingMaterialTransportView(),
			"productionReplenishments" => new ProductionReplenishmentsView(),
			"productionByproducts" => new ProductionByproductsView(),
			"logisticsAdjustment" => new LogisticsAdjustmentView(),
			"packagingConversion" => new PackagingConversionView(),

			_ => null
		};
	}

	[RelayCommand]
	private async Task ShowSettings()
	{
		// Needs the terminal to be loaded with an Id. The dialog is shown modally, so the command
		// completes only after it is closed.
		var viewModel = new TerminalConfigurationViewModel(_terminal.Id!.Value);

		var dialog = new TerminalDialogs.TerminalConfigurationDialog(viewModel);
		dialog.ShowDialog(); 

		await Task.CompletedTask;
	}

	[RelayCommand]
	private async Task Quit()
	{
		RequestClose?.Invoke(this, EventArgs.Empty);
		await Task.CompletedTask;
	}

	/// <summary>
	/// Called from the setter generated for SelectedTerminalScreen. A null selection clears the
	/// view, and any other selection shows the cached view, creating it if needed.
	/// </summary>
	partial void OnSelectedTerminalScreenChanged(TerminalScreen oldValue, TerminalScreen newValue)
	{
		try
		{
			if (newValue is null)
			{
				CurrentView = null;
				return;
			}

			var view = GetOrCreateView(newValue);
			CurrentView = view;
		}
		catch (Exception ex)
		{
			_messageDialogService.Show(ex.Message, "Error - TerminalViewModel.OnSelectedTerminalScreenChanged");
		}
	}
}

public class ZoneViewModel : ObservableObject
{
	public List<int> Tracks { get; set; }
	/// <summary>
	/// Joins the track numbers, so [1, 2, 3] gives "1, 2, 3". A null list throws
	/// ArgumentNullException when Description is read.
	/// </summary>
	public string Description => string.Join(", ", Tracks);

	public ZoneViewModel(List<int> tracks)
	{
		Tracks = tracks;
		// Change notification is raised only here. Assigning Tracks later does not notify about
		// Description.
		OnPropertyChanged(nameof(Description));
	}
}
