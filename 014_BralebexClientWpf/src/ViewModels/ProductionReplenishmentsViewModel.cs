/*
 * Drives a production-terminal screen that lists the replenishments needed by the unfinished
 * production run of the terminal's egg grader. Operators add stock to the run from a search dialog
 * or by scanning a handling unit, and return stock to the location it came from. Initialization
 * first resolves the terminal, its grader, series and building, then loads the run.
 * ProductionRunModel is the shared state every command and refresh reads, and it is replaced on
 * each reload. Replenishment rows are recalculated through a 200 ms debouncer, rebuilt on the UI
 * thread and summarized into counters. Change events for production runs and documents start these
 * reloads.
 */
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bralebex.Client.Interfaces;
using Bralebex.Client.Managers;
using Bralebex.Client.Wpf.TerminalDialogs;
using Bralebex.Client.ViewModels;
using Bralebex.Core.Enums;
using Bralebex.Core.Exceptions;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Models;
using Bralebex.Core.Services;
using Bralebex.Core.Util;
using Bralebex.Core.ValueObjects;
using Bralebex.Events.Events;
using Bralebex.Events.Interfaces;
using Bralebex.UI.Enums;
using Bralebex.UI.Interfaces;
using Bralebex.UI.Wpf.Interfaces;
using Bralebex.DependencyInjection.Infrastructure;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Data;
using ThrottleDebounce;
using Entities = Bralebex.Core.Entities;

namespace Bralebex.Client.Wpf.ViewModels
{
	public partial class ProductionReplenishmentsViewModel :
		ViewModelBase,
		ITextInputHandler
	{
		private readonly IHandlingUnitService _handlingUnitService;
		private readonly IInventoryService _inventoryService;
		private readonly ILogger<ProductionReplenishmentsViewModel> _logger;
		private readonly ILocationService _locationService;
		private readonly IMessageDialogService _messageDialogService;
		private readonly ProductionReplenishmentService _productionReplenishmentService;
		private readonly IProductService _productService;
		private readonly IProductionRunService _productionRunService;
		private readonly ISeriesService _seriesService;
		private readonly ITerminalService _terminalService;
		private readonly IToastManager _toastManager;
		private readonly SessionManager _sessionManager;
		private readonly IEntityEventStore _entityEventStore;
		/// <summary>
		/// Wraps RefreshReplenishments so that a burst of calls within 200 ms collapses into one
		/// recalculation; it is assigned at the end of the constructor.
		/// </summary>
		private readonly RateLimitedFunc<Task> _refreshReplenishmentsDebounced;

		[ObservableProperty]
		private ProductionRunModel _productionRunModel = new ProductionRunModel();

		[ObservableProperty]
		private ObservableCollection<Entities.EggProductionSystem> _eggProductionSystems = new ObservableCollection<Entities.EggProductionSystem>();

		[ObservableProperty]
		private ObservableCollection<ProductionReplenishmentLineModel> _replenishments = new ObservableCollection<ProductionReplenishmentLineModel>();

		/// <summary>
		/// Changing the selection re-evaluates whether the Add and Return commands are enabled.
		/// </summary>
		[ObservableProperty]
		[NotifyCanExecuteChangedFor(nameof(AddReplenishmentCommand))]
		[NotifyCanExecuteChangedFor(nameof(ReturnReplenishmentCommand))]
		private ProductionReplenishmentLineModel _selectedReplenishment;

		/// <summary>
		/// These terminal fields stay null until RefreshTerminal succeeds;
		/// RefreshProductionRunAsync does nothing while _eggGrader is null.
		/// </summary>
		private Entities.Terminal? _terminal;
		private Entities.Location? _terminalBuilding;
		private Entities.Series? _terminalSeries;
		private Entities.EggGrader? _eggGrader;
		private EggGraderModel? _eggGraderModel;

		/// <summary>
		/// Counters are computed per distinct replenishment, not per grid row; see RefreshStats.
		/// </summary>
		[ObservableProperty] private int _replenishedCount;
		[ObservableProperty] private int _unnecessaryCount;
		[ObservableProperty] private int _runningLowCount;
		[ObservableProperty] private int _withoutStockCount;

		public ProductionReplenishmentsViewModel(
			IHandlingUnitService handlingUnitService,
			IInventoryService inventoryService,
			ILogger<ProductionReplenishmentsViewModel> logger,
			ILocationService locationService,
			IMessageDialogService messageDialogService,
			IProductService productService,
			ProductionReplenishmentService productionReplenishmentService,
			IProductionRunService productionRunService,
			ISeriesService seriesService,
			[FromKeyedServices(ServiceKeys.Api)] ITerminalService terminalService,
			IToastManager toastManager,
			IEntityEventStore entityEventStore,
			SessionManager sessionManager)
		{
			_handlingUnitService = handlingUnitService;
			_inventoryService = inventoryService;
			_logger = logger;
			_locationService = locationService;
			_messageDialogService = messageDialogService;
			_productService = productService;
			_productionReplenishmentService = productionReplenishmentService;
			_productionRunService = productionRunService;
			_seriesService = seriesService;
			_terminalService = terminalService;
			_toastManager = toastManager;
			_entityEventStore = entityEventStore;
			_sessionManager = sessionManager;

			// The handler ignores which run changed and reloads whatever unfinished run the grader
			// currently has.
			_entityEventStore.RegisterHandler<EntityChangedEvent<Entities.ProductionRun, Guid>>(evt =>
			{
				RefreshProductionRunAsync();
			});
			// Any document change recalculates the replenishments through the debouncer, so many
			// document events in quick succession cause one recalculation.
			_entityEventStore.RegisterHandler<EntityChangedEvent<Entities.Document, Guid>>(evt =>
			{
				RefreshReplenishmentsDebounced();
			});

			// Rows are grouped first by whether their parent replenishment is required, then by
			// the parent itself, so all lines of one replenishment sit together. The grouping is
			// attached to this collection instance, which is why RefreshReplenishments clears and
			// refills it rather than assigning a new collection.
			var view = CollectionViewSource.GetDefaultView(Replenishments);
			view.GroupDescriptions.Add(new PropertyGroupDescription(nameof(ProductionReplenishmentLineModel
				.Parent) + "." + nameof(ProductionReplenishmentLineModel.Parent.IsRequired)));
			view.GroupDescriptions.Add(
				new PropertyGroupDescription(nameof(ProductionReplenishmentLineModel.Parent)));

			_refreshReplenishmentsDebounced =
				Debouncer.Debounce(RefreshReplenishments, TimeSpan.FromMilliseconds(200));
		}

		/// <summary>
		/// On any failure the error is logged and shown, and the screen keeps its empty default
		/// model and list.
		/// </summary>
		protected override async Task InitializeAsync()
		{
			try
			{
				await LoadDataAsync();
			}
			catch (Exception ex)
			{
				_logger.LogError(ex, "Erro ao inicializar ProductionRunViewModel");
				_messageDialogService.Show("Erro ao inicializar: " + ex.Message, "Erro Interno", MessageDialogButton.OK, MessageDialogIcon.Error);
			}
		}

		/// <summary>
		/// Order matters: RefreshProductionRunAsync needs the grader that RefreshTerminal sets.
		/// </summary>
		private async Task LoadDataAsync()
		{
			await RefreshTerminal();
			await RefreshData();
			await RefreshProductionRunAsync();
		}

		/// <summary>
		/// Throws when the session has no terminal, the terminal is not found, or it has no grader;
		/// these errors surface through InitializeAsync.
		/// </summary>
		protected async Task RefreshTerminal()
		{
			if (_sessionManager.TerminalId == null) throw new InvalidOperationException("Sessão sem terminal");

			// Loads the navigation properties that are read later, including the grader's
			// packing-centre location via a dotted path.
			string[] includes = new string[]
			{
				nameof(Entities.Terminal.Series),
				nameof(Entities.Terminal.Location),
				nameof(Entities.Terminal.ComponentLocation),
				nameof(Entities.Terminal.FinishedProductLocation),
				nameof(Entities.Terminal.EggGrader),
				nameof(Entities.Terminal.EggGrader) + "." +
				nameof(Entities.EggGrader.PackingCenterLocation),
			};

			_terminal = await _terminalService.FindByIdAsync(_sessionManager.TerminalId.Value, includes) ??
			            throw new Exception("Terminal não encontrado");

			// Grader
			_eggGrader = _terminal.EggGrader ?? throw new Exception("Terminal sem classificadora definida");
			_eggGraderModel = new EggGraderModel(_eggGrader);

			// Series
			_terminalSeries = await _seriesService.FindByIdAsync(_terminal.SeriesId!.Value, null);

			// Building
			_terminalBuilding = await _locationService.FindByIdAsync(_terminal.LocationId!.Value, null);
			// When the terminal's location has a parent, the parent is taken as the building; only
			// one level is climbed.
			if (_terminalBuilding.ParentId != null)
			{
				_terminalBuilding = await _locationService.FindByIdAsync(_terminalBuilding.ParentId.Value, null);
			}
		}

		/// <summary>
		/// Awaits an empty set of tasks, so it completes at once.
		/// </summary>
		protected static async Task RefreshData()
		{
			await Task.WhenAll();
		}

		/// <summary>
		/// With no grader or no unfinished run it returns quietly and leaves the current
		/// ProductionRunModel in place.
		/// </summary>
		protected async Task RefreshProductionRunAsync()
		{
			if (_eggGrader == null) return;

			var productionRun =
				await _productionRunService.FindUnfinishedByEggGraderIdAsync(_eggGrader.Id!.Value, null);
			if (productionRun == null) return;

			await LoadProductionRunAsync(productionRun.Id!.Value);
		}

		/// <summary>
		/// Re-reads the run with the full include set, so the model reflects supplies, products and
		/// batches after a change. It throws ProductionRunNotFoundException if the run is gone.
		/// </summary>
		private async Task LoadProductionRunAsync(Guid productionRunId)
		{
			var productionRun =
				await _productionRunService.FindByIdAsync(productionRunId, ProductionRunUtil.Includes) ??
				throw new ProductionRunNotFoundException();
			ProductionRunModel = new ProductionRunModel(productionRun);

			await RefreshReplenishmentsDebounced();
		}

		/// <summary>
		/// The debouncer's Invoke may yield null instead of a task, so a completed task stands in
		/// to keep the await valid.
		/// </summary>
		private async Task RefreshReplenishmentsDebounced()
		{
			await (_refreshReplenishmentsDebounced.Invoke() ?? Task.CompletedTask);
		}

		/// <summary>
		/// Recalculates from whatever ProductionRunModel holds at the moment the debounced call
		/// runs. If calculation fails, the error is only logged, and the grid and counters keep
		/// their previous values.
		/// </summary>
		private async Task RefreshReplenishments()
		{
			List<ProductionReplenishmentModel> replenishments = new List<ProductionReplenishmentModel>();
			try
			{
				var r = await _productionReplenishmentService.CalculateReplenishmentsAsync(ProductionRunModel, null,
					false, false, true);
				replenishments = r;
			}
			catch (Exception ex)
			{
				_logger.LogError(ex, "Erro ao calcular os abastecimentos de produção");
				return;
			}

			_uiThreadHelper.RunOnUIThread(() =>
			{
				Replenishments.Clear();
				foreach (var rl in replenishments)
				{
					// A replenishment with no lines still gets one placeholder row holding only
					// Parent, so it appears in the grid with a null StockLevel. For example,
					// parent A with two lines and parent B with none give three rows: A's two
					// lines and a placeholder for B.
					if (rl.Lines.Count == 0)
					{
						var prl = new ProductionReplenishmentLineModel { Parent = rl };
						Replenishments.Add(prl);
					}
					else
					{
						foreach (var prl in rl.Lines)
						{
							Replenishments.Add(prl);
						}
					}
				}
			});

			RefreshStats();
		}

		/// <summary>
		/// The locals shadow the fields of the same name; the generated properties are set only at
		/// the end, on the UI thread.
		/// </summary>
		protected void RefreshStats()
		{
			int _replenishedCount = 0;
			int _runningLowCount = 0;
			int _withoutStockCount = 0;
			int _unnecessaryCount = 0;

			// Distinct parents are used so a replenishment with several lines is counted once.
			foreach (var replenishment in Replenishments.Select(r => r.Parent).Distinct())
			{
				// For example, a required parent with stock 5 that is running low adds one to both
				// replenished and running low. A required parent with stock 0 or less adds to
				// without-stock, and a non-required parent adds to unnecessary. Running low is
				// therefore a subset of replenished.
				if (replenishment.IsRequired)
				{
					if (replenishment.Stock > 0)
					{
						_replenishedCount++;
						if (replenishment.IsRunningLow)
						{
							_runningLowCount++;
						}
					}
					else
					{
						_withoutStockCount++;
					}
				}
				else
				{
					_unnecessaryCount++;
				}
			}

			_uiThreadHelper.RunOnUIThread(() =>
			{
				ReplenishedCount = _replenishedCount;
				RunningLowCount = _runningLowCount;
				WithoutStockCount = _withoutStockCount;
				UnnecessaryCount = _unnecessaryCount;
			});
		}


		/// <summary>
		/// A double click on a placeholder row, which has no stock, opens the add dialog; a row
		/// that already holds stock starts a return. Rows of non-required replenishments are
		/// ignored.
		/// </summary>
		[RelayCommand(CanExecute = nameof(CanAddReplenishment))]
		private async Task ReplenishmentsGridDoubleClick()
		{
			if (SelectedReplenishment == null) return;
			if (!SelectedReplenishment.Parent.IsRequired) return;

			if (SelectedReplenishment.StockLevel == null)
			{
				await AddReplenishment();
			}
			else
			{
				await ReturnReplenishment();
			}
		}


		[RelayCommand(CanExecute = nameof(CanAddReplenishment))]
		private async Task AddReplenishment()
		{
			if (SelectedReplenishment == null) return;
			if (!SelectedReplenishment.Parent.IsRequired) return;

			try
			{
				// Searches other stock of the same product held on handling units in the run's
				// building, which is the parent of the origin location, excluding the origin
				// location itself.
				var inventoryFilter = new InventoryFilter
				{
					ProductIds = [SelectedReplenishment.Parent.Product.Id!.Value],
					ExcludedLocationIds = [ProductionRunModel.OriginLocationId!.Value],
					BuildingId = ProductionRunModel.OriginLocation!.ParentId,
					HasHandlingUnit = true,
				};

				// Ovo em bruto: filtra pelo produtor e pela data de postura dos fornecimentos relevantes
				if (SelectedReplenishment.Parent.Product.ProductType!.Code == "rawegg")
				{
					// For raw egg, the supplies linked to this replenishment must resolve to
					// exactly one producer. The search is then limited to that producer and to lay
					// dates no earlier than the oldest linked supply. Any violation throws and is
					// reported by the catch below.
					var relevantSupplyIds = SelectedReplenishment.Parent.ProductionRunSupplyIds;
					if (relevantSupplyIds.Count == 0) throw new Exception("Erro interno - relevantSupplyIds.Count == 0");

					var relevantSupplies = ProductionRunModel.ProductionRunSupplies
						.Where(x => relevantSupplyIds.Contains(x.Id!.Value))
						.ToList();
					if (relevantSupplies.Count == 0) throw new Exception("Erro interno - relevantSupplies.Count == 0");

					var eggProducerCodes = relevantSupplies.Select(s => s.EggProducerSite!.Code).Distinct().ToList();
					if (eggProducerCodes.Count == 0) throw new Exception("Erro interno - eggProducerCodes.Count == 0");
					if (eggProducerCodes.Count > 1) throw new Exception("Erro interno - eggProducerCodes.Count > 0");
					var eggProducerCode = eggProducerCodes.First();

					var minLayDate = relevantSupplies.Min(s => s.LayDate);

					inventoryFilter.MinLayingDate = minLayDate;
					inventoryFilter.EggProducerCode = eggProducerCode;
				}

				var dialog = new StockLevelSearchDialog(inventoryFilter);
				// A null dialog result or no selected stock level means the operator cancelled.
				if (dialog.ShowDialog() == null || dialog.Result == null) return;

				StockLevel stockLevel = dialog.Result;

				// The whole quantity of the chosen stock level is added to the run, and the run is
				// reloaded so the grid shows the new line.
				await _productionRunService.AddReplenishmentAsync(
					ProductionRunModel.Id!.Value,
					StockLevelReference.FromStockLevel(stockLevel),
					stockLevel.Quantity);

				await LoadProductionRunAsync(ProductionRunModel.Id!.Value);
				_toastManager.Show("Movimento de entrada realizado com sucesso.", "Successo");
			}
			catch (Exception ex)
			{
				_logger.LogError(ex, "Erro ao adicionar abastecimento");
				_messageDialogService.ShowError("Erro: " + ex.Message, "Erro Interno");
			}
		}

		private bool CanAddReplenishment()
		{
			if (SelectedReplenishment == null) return false;
			if (!SelectedReplenishment.Parent.IsRequired) return false;
			return true;
		}


		/// <summary>
		/// Placeholder rows have no StockLevel, so returning them does nothing even though the
		/// command is enabled.
		/// </summary>
		[RelayCommand(CanExecute = nameof(CanReturnReplenishment))]
		private async Task ReturnReplenishment()
		{
			var productionReplenishmentLine = SelectedReplenishment;
			if (productionReplenishmentLine == null) return;
			if (productionReplenishmentLine.StockLevel == null) return;

			await ReturnReplenishmentCore(productionReplenishmentLine);
		}

		private bool CanReturnReplenishment()
		{
			if (SelectedReplenishment == null) return false;
			return true;
		}


		/// <summary>
		/// Always enabled; the service call decides what can be returned, and failures are logged
		/// and shown.
		/// </summary>
		[RelayCommand(CanExecute = nameof(CanReturnAllReplenishments))]
		private async Task ReturnAllReplenishments()
		{
			try
			{
				await _productionRunService.ReturnAllReplenishmentsAsync(ProductionRunModel.Id!.Value);
				await LoadProductionRunAsync(ProductionRunModel.Id!.Value);
				_toastManager.Show("Operação realizada com sucesso.", "Successo");
			}
			catch (Exception ex)
			{
				_logger.LogError(ex, "Erro ao retornar todos os abastecimentos");
				_messageDialogService.ShowError("Erro: " + ex.Message, "Erro Interno");
			}
		}

		private static bool CanReturnAllReplenishments() => true;


		/// <summary>
		/// Text typed or scanned at the terminal is treated as a barcode; the bool result of
		/// ProcessBarcode is discarded here.
		/// </summary>
		public async Task HandleTextInputAsync(string text)
		{
			await ProcessBarcode(text);
		}

		protected async Task<bool> ProcessBarcode(string barcodeText)
		{
			// An exact match on a handling-unit identifier already in the grid means a return.
			// Returning true only means a line was found, not that the return went through.
			var productionReplenishmentLine =
				Replenishments.Where(l => l.StockLevel?.HandlingUnit?.HandlingUnitIdentifier != null)
					.FirstOrDefault(l => l.StockLevel!.HandlingUnit!.HandlingUnitIdentifier == barcodeText);
			if (productionReplenishmentLine != null)
			{
				await ReturnReplenishmentCore(productionReplenishmentLine);
				return true;
			}
			else
			{
				return await TryLoadLocalProduct(barcodeText);
			}
		}

		/// <summary>
		/// Every rejection shows a message and returns without calling the service. Exceptions are
		/// caught, logged and shown, so callers never see them.
		/// </summary>
		protected async Task ReturnReplenishmentCore(ProductionReplenishmentLineModel productionReplenishmentLine)
		{
			try
			{
				if (productionReplenishmentLine.StockLevel == null)
				{
					_messageDialogService.Show("Erro interno - stock level não encontrado", "Erro Interno",
						MessageDialogButton.OK, MessageDialogIcon.Error);
					return;
				}

				var stockLevel = productionReplenishmentLine.StockLevel;
				var productionReplenishment = productionReplenishmentLine.Parent;

				// Pode devolver? Item em produção?
				if (productionReplenishmentLine == productionReplenishment.FirstLineInQueue)
				{
					// Supplies
					foreach (var productionRunSupplyId in productionReplenishment.ProductionRunSupplyIds)
					{
						var productionRunSupply = ProductionRunModel.ProductionRunSupplies.FirstOrDefault(
							prp => prp.Id != null && prp.Id == productionRunSupplyId);
						if (productionRunSupply != null)
						{
							if (productionRunSupply.ProductionRunSupplyStatus?.Code ==
							    "active")
							{
								_messageDialogService.Show(
									"Não é possível devolver este abastecimento: O fornecimento " +
									productionRunSupply.EggOrigin?.SupplierName + " está produção",
									"Erro", MessageDialogButton.OK,
									MessageDialogIcon.Error);
								return;
							}
						}
					}

					// Products
					foreach (var productionRunProductId in productionReplenishment.ProductionRunProductIds)
					{
						var productionRunProduct = ProductionRunModel.ProductionRunProducts.FirstOrDefault(
							prp => prp.Id != null && prp.Id == productionRunProductId);
						if (productionRunProduct != null)
						{
							if (productionRunProduct.ProductionState?.Code ==
							    "inProgress")
							{
								_messageDialogService.Show(
									"Não é possível devolver este abastecimento: O produto " +
									productionRunProduct.Product?.Name + " está produção",
									"Erro", MessageDialogButton.OK,
									MessageDialogIcon.Error);
								return;
							}
						}
					}
				}

				// The handling unit's movement history for this product and lot is used to find
				// where the stock came from.
				var stocks = await _inventoryService.GetStockHistoryAsync(new InventoryFilter()
				{
					HandlingUnitIds = new List<Guid>(1) { stockLevel.HandlingUnit.Id!.Value },
					LotId = stockLevel.Lot?.Id,
					ProductIds = new List<Guid>(1) { stockLevel.Product.Id!.Value },
				});

				// At least two movements are required: one that brought the stock here and an
				// earlier one that took it out of its origin.
				if (stocks.Count <= 1)
				{
					_messageDialogService.Show("Erro interno - não é possível determinar o local de origem",
						"Erro Interno", MessageDialogButton.OK,
						MessageDialogIcon.Error);
					return;
				}

				// The last history entry must be at the stock's current location; otherwise the
				// history does not match the stock level and nothing is returned.
				var init = stocks.Last();
				if (init.LocationId != stockLevel.Location.Id)
				{
					_messageDialogService.Show("Erro interno - descrepancia de local de stock", "Erro Interno",
						MessageDialogButton.OK,
						MessageDialogIcon.Error);
					return;
				}

				// The origin is the last outgoing movement recorded at a location other than the
				// current one.
				var prev = stocks.LastOrDefault(m => m.LocationId != stockLevel.Location.Id &&
				                                     m.Direction == StockMovementDirection.Out);
				if (prev == null)
				{
					_messageDialogService.Show("Erro interno - não é possível determinar o local de origem",
						"Erro Interno", MessageDialogButton.OK,
						MessageDialogIcon.Error);
					return;
				}

				var location = prev.Location;

				decimal quantity = stockLevel.Quantity;

				// Only the first line in the queue lets the operator choose a quantity; any other
				// line returns its whole quantity. With 40 in stock, entering 25 returns 25, while
				// entering 50 or a negative value silently cancels. Zero up to 40 inclusive is
				// accepted.
				if (productionReplenishmentLine == productionReplenishment.FirstLineInQueue)
				{
					var dialog =
						new ProductionReturnReplenishmentDialog(stockLevel, location, stockLevel.Quantity);
					if (dialog.ShowDialog() == null || dialog.Result == null)
					{
						return;
					}

					var qty = dialog.Result.Value.Item2;
					if (qty < 0 || qty > stockLevel.Quantity)
					{
						return;
					}

					quantity = qty;
				}

				await _productionRunService.ReturnReplenishmentAsync(
					ProductionRunModel.Id!.Value,
					StockLevelReference.FromStockLevel(stockLevel),
					quantity,
					location.Id!.Value);
				_toastManager.Show("Movimento de saida realizado com sucesso.", "Successo");
			}
			catch (Exception ex)
			{
				_logger.LogError(ex, "Erro ao devolver abastecimento");
				_messageDialogService.ShowError("Erro: " + ex.Message, "Erro Interno");
			}
		}


		/// <summary>
		/// Returns false silently when no handling unit has this label code. Every other rejection
		/// shows an error toast before returning false.
		/// </summary>
		protected async Task<bool> TryLoadLocalProduct(string barcodeText)
		{
			var handlingUnit = await _handlingUnitService.FindByLabelCodeAsync(barcodeText, null);
			if (handlingUnit == null) return false;

			var allStockLevels = await _inventoryService.GetStockLevelsAsync(new InventoryFilter()
			{
				HandlingUnitIds = new List<Guid>(1) { handlingUnit.Id!.Value },
			}, true, true);

			// Exactly one stock level with available quantity greater than zero must exist on the
			// unit; zero or several reject the scan.
			var stockLevels = allStockLevels.Where(sl => sl.Available > 0).ToList();
			if (stockLevels.Count == 0)
			{
				_toastManager.ShowError($"Nenhum stock disponível neste volume {handlingUnit.HandlingUnitIdentifier}",
					"Erro");
				return false;
			}

			if (stockLevels.Count > 1)
			{
				_toastManager.ShowError($"Mais de um stock disponível neste volume: {handlingUnit.HandlingUnitIdentifier}",
					"Erro");
				return false;
			}

			if (ProductionRunModel.ActiveProductionBatches.Count == 0)
			{
				_toastManager.ShowError($"Nenhum lote de produção ativo",
					"Erro");
				return false;
			}

			var stockLevel = stockLevels.First();

			// When several replenishments share the product, the first one in grid order is used.
			var replenishment = Replenishments.Select(r => r.Parent).FirstOrDefault(r => r.Product.Id == stockLevel.Product.Id);
			if (replenishment == null)
			{
				_toastManager.ShowError($"Nenhum abastecimento encontrado para o produto {stockLevel.Product.Name}",
					"Erro");
				return false;
			}

			// The product is re-read with its ProductType because the raw-egg rule below depends
			// on its code.
			var pt = await _productService.FindByIdAsync(replenishment.Product.Id!.Value, new[] { nameof(Entities.Product.ProductType) });
			if (pt == null)
			{
				_toastManager.ShowError($"Product null", "Erro");
				return false;
			}
			
			if (pt.ProductType.Code == "rawegg")
			{
				if (stockLevel.Lot == null)
				{
					_toastManager.ShowError($"stockLevel.Lot null", "Erro");
					return false;
				}

				// The producer check runs only when the replenishment already has at least one
				// line, and it compares against the first line's lot.
				if (replenishment.Lines.Count > 0)
				{
					var line = replenishment.Lines.First();
					if (stockLevel.Lot.EggProducerCode != line.StockLevel!.Lot!.EggProducerCode)
					{
						_toastManager.ShowError($"O produtor não pode ser diferente do definido para esta produção",
							"Erro");
						return false;
					}
				}
			}

			// Adds the stock level's full Quantity to the run; this path does not reload the run
			// itself.
			await _productionRunService.AddReplenishmentAsync(
				ProductionRunModel.Id!.Value,
				StockLevelReference.FromStockLevel(stockLevel),
				stockLevel.Quantity);
			_toastManager.Show("Movimento de entrada realizado com sucesso.", "Successo");
			return true;
		}
	}
}
