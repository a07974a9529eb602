/*
 * Builds its own product-detail view model from the grader, supply channels, active lanes,
 * excluded product ids and the run-product model, and binds to it. The view model finishes its
 * async setup once the dialog has loaded. When the view model raises RequestClose, the dialog
 * copies the returned model and the start flag into properties and then closes through
 * DialogResult.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using CommunityToolkit.Mvvm.ComponentModel;
using Bralebex.Client.ViewModels;
using Bralebex.Core.Entities;
using Bralebex.Core.Models;
using Bralebex.Core.ValueObjects;
using Bralebex.UI.Wpf.Components;

namespace Bralebex.Client.Wpf.TerminalDialogs;

[ObservableObject]
public partial class ProductionProductDetailDialog : TerminalDialog
{
    /// <summary>
    /// Stays null in design mode, because the constructor returns before it is assigned.
    /// </summary>
    private readonly ProductionProductDetailViewModel _viewModel = null!;
    public ProductionRunProductModel Result { get; set; } = null!;
    public bool Start { get; set; }

    public ProductionProductDetailDialog(EggGrader eggGrader, IReadOnlyList<SupplyChannel> supplyChannels, List<int> activeLanes, List<Guid> excludedProductIds, ProductionRunProductModel productionRunProductModel)
    {
        InitializeComponent();

        // Avoid creating ViewModels with dependencies in design mode, as they are not available to the designer.
        if (DesignerProperties.GetIsInDesignMode(new DependencyObject())) return;

        _viewModel = new ProductionProductDetailViewModel(eggGrader, supplyChannels, activeLanes, excludedProductIds, productionRunProductModel);
        _viewModel.RequestClose += ViewModel_RequestClose;
        DataContext = _viewModel;
        // Loaded is only subscribed after the view model exists, so in design mode the handler
        // never runs against a null view model.
        Loaded += ProductionProductDetailDialog_Loaded;
    }

    /// <summary>
    /// Async void is needed to await inside an event handler, and any exception from initialization
    /// surfaces on the dispatcher.
    /// </summary>
    private async void ProductionProductDetailDialog_Loaded(object sender, RoutedEventArgs e) =>
        await _viewModel.EnsureInitializedAsync();

    /// <summary>
    /// Both properties are filled before DialogResult closes the dialog, so the caller can read
    /// Result and Start after ShowDialog returns.
    /// </summary>
    private void ViewModel_RequestClose(bool dialogResult, ProductionRunProductModel result, bool start)
    {
        Result = result;
        Start = start;
        DialogResult = dialogResult;
    }
}
