/*
 * Finds the session's terminal and its grader during initialization. It then lists the batches of
 * that grader's unfinished run that await confirmation and do not yet have both byproducts and
 * finished goods confirmed, earliest start first. The list is reloaded when a ProductionRun change
 * event arrives after initialization, and again after the confirmation dialog closes. On each
 * reload the selection is found again by batch id.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bralebex.Client.Managers;
using Bralebex.Client.ViewModels;
using Bralebex.Client.Wpf.TerminalDialogs;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Models;
using Bralebex.Core.Util;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.Events.Events;
using Bralebex.Events.Interfaces;
using Bralebex.UI.Enums;
using Bralebex.UI.Interfaces;

namespace Bralebex.Client.Wpf.ViewModels;

/// <summary>
/// Terminal screen "productionConfirmation": the batches of the grader's unfinished run that wait
/// for their byproducts or finished goods to be confirmed; Confirm opens the confirmation of the
/// chosen batch.
/// </summary>
public partial class ProductionConfirmationViewModel : ViewModelBase
{
    private readonly IEntityEventStore _entityEventStore;
    private readonly IMessageDialogService _messageDialogService;
    private readonly IProductionRunService _productionRunService;
    private readonly ITerminalService _terminalService;
    private readonly SessionManager _sessionManager;

    /// <summary>
    /// This stays null until InitializeAsync reads it from the terminal. While it is null,
    /// RefreshItemsAsync loads nothing, so a failed initialization leaves the list empty.
    /// </summary>
    private Guid? _eggGraderId;

    public ObservableCollection<ProductionBatchModel> Items { get; } = [];

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(ConfirmCommand))]
    public partial ProductionBatchModel? SelectedItem { get; set; }

    public ProductionConfirmationViewModel()
    {
        _entityEventStore = ServiceLocator.GetRequiredService<IEntityEventStore>();
        _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
        _productionRunService = ServiceLocator.GetRequiredService<IProductionRunService>();
        _terminalService = ServiceLocator.GetRequiredKeyedService<ITerminalService>(ServiceKeys.Api);
        _sessionManager = ServiceLocator.GetRequiredService<SessionManager>();

        // Any ProductionRun change triggers a reload, and the reload is not awaited. Events that
        // arrive before initialization are ignored, because the first load reads the current state
        // anyway.
        _entityEventStore.RegisterHandler<EntityChangedEvent<ProductionRun, Guid>>(evt =>
        {
            if (IsInitialized)
            {
                _ = RefreshItemsAsync();
            }
        });
    }

    protected override async Task InitializeAsync()
    {
        try
        {
            // A missing session terminal, an unknown terminal or a terminal without a grader each
            // throw. Each of these ends in the single error message below, with the list left
            // empty.
            var terminal = await _terminalService.FindByIdAsync(_sessionManager.TerminalId ?? throw new InvalidOperationException("Sessão sem terminal"))
                ?? throw new Exception("Terminal não encontrado");
            _eggGraderId = terminal.EggGraderId ?? throw new Exception("Terminal sem classificadora definida");
            await RefreshItemsAsync();
        }
        catch (Exception ex)
        {
            _messageDialogService.Show($"Erro ao inicializar: {ex.Message}", "Erro Interno", MessageDialogButton.OK, MessageDialogIcon.Error);
        }
    }

    private async Task RefreshItemsAsync()
    {
        if (_eggGraderId is not { } eggGraderId)
        {
            return;
        }

        var productionRun = await _productionRunService.FindUnfinishedByEggGraderIdAsync(eggGraderId, ProductionRunUtil.Includes);
        // A batch stays listed until both flags are set. For example, a batch with byproducts
        // confirmed but finished goods not confirmed still appears. With no unfinished run, the
        // list is emptied.
        var batches = productionRun == null
            ? []
            : new ProductionRunModel(productionRun).ProductionBatches
                .Where(b => b.IsAwaitingConfirmation && !(b.ByproductsConfirmed && b.FinishedGoodsConfirmed))
                .OrderBy(b => b.StartDateTime)
                .ToList();

        await _uiThreadHelper.RunOnUIThreadAsync(() =>
        {
            // The id is read before Clear, because the reload builds new batch models. The old
            // selection is matched by id, and SelectedItem becomes null when that batch has left
            // the list.
            var selectedId = SelectedItem?.Id;
            Items.Clear();
            foreach (var batch in batches)
            {
                Items.Add(batch);
            }

            SelectedItem = Items.FirstOrDefault(b => b.Id == selectedId);
        });
    }

    [RelayCommand(CanExecute = nameof(CanConfirm))]
    private async Task Confirm()
    {
        // Opening the dialog needs both the run id and the batch id. CanConfirm checks only the
        // batch id, so a batch without a run id returns here without doing anything.
        if (SelectedItem?.ProductionRunId is not { } runId || SelectedItem.Id is not { } batchId)
        {
            return;
        }

        // The dialog is modal. The reload after it picks up any confirmation made in it, and a
        // batch with both parts confirmed drops out of the list.
        new ProductionBatchWaitingForConfirmationDialog(runId, batchId, true).ShowDialog();
        await RefreshItemsAsync();
    }

    private bool CanConfirm() => SelectedItem?.Id != null;
}
