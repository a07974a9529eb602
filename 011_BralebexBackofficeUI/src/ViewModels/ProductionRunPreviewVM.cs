/*
 * Shows the most recent production run of a selected egg grader, with the run's status, supplies,
 * products and batches. The injected services come from the constructor, while the production run
 * service is resolved from the service locator. The constructor also registers a handler that
 * reloads the grader list whenever a grader entity changes, then starts the initial load. After
 * the list first loads, the first grader is selected unless one already is. Every change of
 * SelectedEggGraderId reloads ProductionRun for that grader. Errors are shown in a dialog titled
 * "Produção".
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;
using CommunityToolkit.Mvvm.ComponentModel;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Util;
using Bralebex.Core.ValueObjects;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.Events.Events;
using Bralebex.Events.Interfaces;
using Bralebex.UI.Interfaces;
using Microsoft.Extensions.Logging;
using ThrottleDebounce;

namespace Bralebex.Backoffice.UI.ViewModels;

public partial class ProductionRunPreviewVM : ObservableObject
{
    public Window? Window;

    /// <summary>
    /// Include paths passed with the run query; the dotted entries name data related to the run's
    /// supplies and products.
    /// </summary>
    private static readonly string[] RunIncludes =
    [
        nameof(ProductionRun.ProductionRunStatus),
        "ProductionRunSupplies.Supplier",
        "ProductionRunSupplies.ProductionRunSupplyStatus",
        "ProductionRunProducts.Product",
        "ProductionRunProducts.ProductionState",
        nameof(ProductionRun.ProductionBatches)
    ];
    
    private readonly IEntityEventStore _entityEventStore;
    private readonly IEggGraderService _eggGraderService;
    private readonly IMessageDialogService _messageDialogService;
    private readonly IUIThreadHelper _uiThreadHelper;
    private readonly IProductionRunService _productionRunService = ServiceLocator.GetRequiredService<IProductionRunService>();
    
    [ObservableProperty]
    private Guid? _selectedEggGraderId;

    /// <summary>
    /// The selected grader's last run, with its supplies, products and batches.
    /// </summary>
    [ObservableProperty]
    private ProductionRun? _productionRun;

    public ObservableCollection<EggGrader> EggGraders { get; } = [];

    public ProductionRunPreviewVM(IEntityEventStore entityEventStore, IEggGraderService eggGraderService, IMessageDialogService messageDialogService, IUIThreadHelper uiThreadHelper)
    {
        _entityEventStore = entityEventStore;
        _eggGraderService = eggGraderService;
        _messageDialogService = messageDialogService;
        _uiThreadHelper = uiThreadHelper;

        // On a grader change only the list is reloaded; the selected id and the loaded run are
        // left as they are.
        _entityEventStore.RegisterHandler<EntityChangedEvent<EggGrader, Guid>>(evt =>
        {
            RefreshEggGradersAsync();
        });

        // Started without awaiting; failures in loading graders are caught inside
        // RefreshEggGradersAsync.
        InititalizeAsync();
    }

    private async Task InititalizeAsync()
    {
        await RefreshDataAsync();
        // Defaults to the first grader only after the initial load, unless the caller chose one.
        // With no graders it stays null.
        SelectedEggGraderId ??= EggGraders.FirstOrDefault()?.Id;
    }

    /// <summary>
    /// Fires on every change of the id, including the default chosen after the initial load, and
    /// the returned task is discarded.
    /// </summary>
    partial void OnSelectedEggGraderIdChanged(Guid? value) => _ = RefreshProductionRunAsync();

    private async Task RefreshProductionRunAsync()
    {
        try
        {
            // A null id clears ProductionRun without calling the service. If the query throws,
            // ProductionRun keeps its previous value.
            ProductionRun = SelectedEggGraderId is Guid eggGraderId
                ? await _productionRunService.FindLastByEggGraderIdAsync(eggGraderId, RunIncludes)
                : null;
        }
        catch (Exception ex)
        {
            _messageDialogService.ShowError(ex.Message, "Produção");
        }
    }

    private async Task RefreshDataAsync()
    {
        var refreshEggGradersTask = RefreshEggGradersAsync();
        
        await Task.WhenAll(refreshEggGradersTask);
    }

    private async Task RefreshEggGradersAsync()
    {
        try
        {
            var eggGraders = await _eggGraderService.GetAllAsync();
            
            // The bound collection is cleared and refilled on the UI thread.
            await _uiThreadHelper.RunOnUIThreadAsync(() =>
            {
                EggGraders.Clear();
                foreach (var eg in eggGraders)
                {
                    EggGraders.Add(eg);
                }
            });
        }
        catch (Exception ex)
        {
            _messageDialogService.ShowError(ex.Message, "Produção");
        }
    }
}
