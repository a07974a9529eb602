/*
 * Shows a list of production run box models, preselects the first one, and lets the user either
 * pick a box or ask for a new one. The constructor copies the passed list into Items on the UI
 * thread after InitializeComponent. Select stores the chosen item's entity in Result and closes
 * with true. Create also closes with true but leaves Result null, so callers tell the two apart by
 * Result. Cancel closes with false.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Models;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.Events.Interfaces;
using Bralebex.UI.Interfaces;
using Bralebex.UI.Wpf.Components;

namespace Bralebex.Client.Wpf.TerminalDialogs;

/// <summary>
/// Dialog for Production: select a ProductionRunBox from the given list,
/// or choose to create a new one.
/// </summary>
[ObservableObject]
public partial class ProductionRunBoxSearchDialog : TerminalDialog
{
    private readonly IProductService _productService;
    private readonly IEntityEventStore _entityEventStore;
    private readonly IInventoryService _inventoryService;
    private readonly IUIThreadHelper _uiThreadHelper;

    /// <summary>
    /// Each change re-queries CanSelect, so SelectCommand is enabled only while an item with a
    /// non-null Id is selected.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(SelectCommand))]
    public partial ProductionRunBoxModel? SelectedItem { get; set; }

    /// <summary>
    /// The selected ProductionRunBox entity after OK is pressed.
    /// Null if user canceled or chose to create a new box.
    /// </summary>
    public ProductionRunBox? Result;

    public ObservableCollection<ProductionRunBoxModel> Items { get; } = new();

    public ProductionRunBoxSearchDialog(List<ProductionRunBoxModel> productionRunBoxes)
    {
        // The dialog is its own binding source for Items, SelectedItem and the generated commands.
        DataContext = this;

        _productService = ServiceLocator.GetRequiredService<IProductService>();
        _entityEventStore = ServiceLocator.GetRequiredService<IEntityEventStore>();
        _inventoryService = ServiceLocator.GetRequiredService<IInventoryService>();
        _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();

        InitializeComponent();

        // Seed the items and preselect the first one.
        _uiThreadHelper.RunOnUIThread(() =>
        {
            Items.Clear();
            foreach (ProductionRunBoxModel pb in productionRunBoxes)
            {
                Items.Add(pb);
            }

            // On an empty list this leaves SelectedItem null, so only Create or Cancel can close
            // the dialog.
            SelectedItem = Items.FirstOrDefault();
        });
    }

    [RelayCommand]
    public void Cancel()
    {
        DialogResult = false;
    }

    [RelayCommand(CanExecute = nameof(CanSelect))]
    private async Task Select()
    {
        // This repeats the CanSelect check because GridDoubleClick calls Select directly, without
        // the command's CanExecute.
        if (SelectedItem == null || SelectedItem.Id == null)
        {
            return;
        }

        Result = SelectedItem.GetEntity();

        DialogResult = true;
    }

    private bool CanSelect()
    {
        if (SelectedItem == null || SelectedItem.Id == null)
        {
            return false;
        }

        return true;
    }

    [RelayCommand(CanExecute = nameof(CanCreate))]
    private async Task Create()
    {
        // A null Result with a true DialogResult means "create new", which is different from
        // Cancel's false.
        Result = null;

        DialogResult = true;
    }

    private static bool CanCreate()
    {
        return true;
    }

    [RelayCommand]
    public async Task GridDoubleClick()
    {
        await Select();
    }
}
