/*
 * Lets a back-office user edit one grader equipment record in a modal window that binds to itself.
 * The constructor copies the equipment's name, track and consumables into bindable properties. The
 * add and remove commands change only the bound consumable list. Save checks name, track and rates
 * in that order, writes the values back into the working copy and closes with true. Cancel closes
 * with false and leaves Result null.
 */
using System.Collections.ObjectModel;
using CloneExtensions;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.UI.Enums;
using Bralebex.UI.Interfaces;
using Bralebex.UI.Wpf.Components;

namespace Bralebex.Client.Wpf.BackofficeWindows;

/// <summary>
/// Edits one piece of grader equipment: its name, the track it stands on (1 to the grader's number
/// of tracks) and the consumables it uses per thousand eggs. Works on a copy; Result holds the
/// edited equipment once ShowDialog returns true.
/// </summary>
[ObservableObject]
public partial class EggGraderEquipmentDetailDialog : BackofficeWindow
{
    private readonly IMessageDialogService _messageDialogService;
    /// <summary>
    /// The working copy that Save writes into and then hands out as Result.
    /// </summary>
    private readonly EggGraderEquipment _equipment;

    public EggGraderEquipment? Result { get; private set; }

    /// <summary>
    /// Track numbers offered for choice, from 1 up to numTracks; Save rejects any EggGraderTrack
    /// not in this list.
    /// </summary>
    public List<int> Tracks { get; }

    [ObservableProperty]
    public partial string EquipmentName { get; set; }

    [ObservableProperty]
    public partial int EggGraderTrack { get; set; }

    /// <summary>
    /// Additions and removals reach the equipment only when Save copies this list into it.
    /// </summary>
    public ObservableCollection<EggGraderEquipmentConsumable> Consumables { get; } = [];

    /// <summary>
    /// Changing the selection re-evaluates whether the remove command is enabled.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(RemoveConsumableCommand))]
    public partial EggGraderEquipmentConsumable? SelectedConsumable { get; set; }

    public EggGraderEquipmentDetailDialog(int numTracks, EggGraderEquipment? eggGraderEquipment = null)
    {
        _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
        // With no equipment given, a new one is started with an empty name instead of a null one.
        _equipment = eggGraderEquipment?.GetClone() ?? new EggGraderEquipment { Name = string.Empty };

        // Math.Max keeps Enumerable.Range from throwing on a negative count. A count of 3 gives
        // [1, 2, 3]; a count of -2 gives an empty list, and then Save can never pass the track
        // check.
        Tracks = [.. Enumerable.Range(1, Math.Max(numTracks, 0))];
        EquipmentName = _equipment.Name ?? string.Empty;
        // Whatever track the equipment carries is shown as is; a value outside 1..numTracks has to
        // be changed before Save accepts it.
        EggGraderTrack = _equipment.EggGraderTrack;
        foreach (var consumable in _equipment.EggGraderEquipmentConsumables ?? [])
        {
            Consumables.Add(consumable);
        }

        // DataContext is set before InitializeComponent, so the XAML bindings resolve against this
        // instance as it loads.
        DataContext = this;
        InitializeComponent();
    }

    [RelayCommand]
    private void AddConsumable()
    {
        // Products already in the list are excluded from the search, so the same consumable cannot
        // be picked twice. Rows without a product id exclude nothing.
        var excludedIds = Consumables.Where(c => c.ProductId.HasValue).Select(c => c.ProductId!.Value).ToList();
        var window = new ProductSearchWindow(new ProductFilter
        {
            ProductTypeIds = [ProductType.ConsumableId],
            ExcludedIds = excludedIds,
        });

        // A cancelled search, or one that closes without a product, leaves the list unchanged.
        if (window.ShowDialog() != true || window.Result == null)
        {
            return;
        }

        // The new row takes the equipment's id and the product's unit. RatePerThousandEggs is not
        // set here, so it keeps its default until edited.
        var consumable = new EggGraderEquipmentConsumable
        {
            EggGraderEquipmentId = _equipment.Id,
            ProductId = window.Result.Id,
            Product = window.Result,
            UOMId = window.Result.UOMId,
            UOM = window.Result.UOM,
            IsActive = true,
        };
        Consumables.Add(consumable);
        // Selecting the new row makes it the target of the remove command and enables that
        // command.
        SelectedConsumable = consumable;
    }

    [RelayCommand(CanExecute = nameof(CanRemoveConsumable))]
    private void RemoveConsumable()
    {
        if (SelectedConsumable == null)
        {
            return;
        }

        Consumables.Remove(SelectedConsumable);
        SelectedConsumable = null;
    }

    private bool CanRemoveConsumable() => SelectedConsumable != null;

    [RelayCommand]
    private void Save()
    {
        // Each check shows one warning and returns, so the dialog stays open and only the first
        // failure is reported.
        if (string.IsNullOrWhiteSpace(EquipmentName))
        {
            _messageDialogService.Show("Nome inválido ou vazio", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Warning);
            return;
        }

        if (!Tracks.Contains(EggGraderTrack))
        {
            _messageDialogService.Show("Pista inválida", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Warning);
            return;
        }

        // A rate of zero passes; only negative rates are rejected.
        if (Consumables.Any(c => c.RatePerThousandEggs < 0))
        {
            _messageDialogService.Show("Consumo por mil ovos inválido", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Warning);
            return;
        }

        // The name is stored trimmed, so "  A  " is saved as "A".
        _equipment.Name = EquipmentName.Trim();
        _equipment.EggGraderTrack = EggGraderTrack;
        // A new collection is built, so later changes to the bound collection do not reach the
        // saved equipment.
        _equipment.EggGraderEquipmentConsumables = [.. Consumables];

        Result = _equipment;
        // Result is assigned first, because setting DialogResult closes the window and makes
        // ShowDialog return true.
        DialogResult = true;
    }

    [RelayCommand]
    private void Cancel()
    {
        DialogResult = false;
    }
}
