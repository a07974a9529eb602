using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bralebex.Core.Entities;
using Bralebex.Core.ValueObjects;
using Bralebex.UI.Wpf.Components;

namespace Bralebex.Client.Wpf.TerminalDialogs;

/// <summary>
/// Asks how much of a supplied stock level goes back to the location it came from, at most the
/// quantity supplied. Result holds that location and the quantity once ShowDialog returns true.
/// </summary>
[ObservableObject]
public partial class ProductionReturnReplenishmentDialog : TerminalDialog
{
    public (Location Location, decimal Quantity)? Result { get; private set; }

    public StockLevel StockLevel { get; }

    public Location ReturnLocation { get; }

    public decimal MaxQuantity { get; }

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(ConfirmCommand))]
    public partial decimal Quantity { get; set; }

    public ProductionReturnReplenishmentDialog(StockLevel stockLevel, Location location, decimal quantity)
    {
        StockLevel = stockLevel;
        ReturnLocation = location;
        MaxQuantity = quantity;
        Quantity = quantity;

        DataContext = this;
        InitializeComponent();
    }

    [RelayCommand(CanExecute = nameof(CanConfirm))]
    private void Confirm()
    {
        Result = (ReturnLocation, Quantity);
        DialogResult = true;
    }

    private bool CanConfirm() => Quantity >= 0 && Quantity <= MaxQuantity;

    [RelayCommand]
    private void Cancel()
    {
        Result = null;
        DialogResult = false;
    }
}
