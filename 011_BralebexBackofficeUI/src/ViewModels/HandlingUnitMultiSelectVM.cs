/*
 * View model for a dialog where the user picks several handling units, each wrapped in a
 * selectable item. Every change to an item's IsSelected goes through the item handler. That
 * handler re-raises the count properties and recomputes the three-state select-all flag over the
 * items visible in the default collection view. Confirm and ClearSelection are enabled only while
 * something is selected. Results leave through RequestClose: true with the selected Ids on
 * confirm, or false with null on cancel.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bralebex.Core;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.DependencyInjection.Infrastructure;
using Microsoft.Extensions.Logging;
using Bralebex.UI.Interfaces;

namespace Bralebex.Backoffice.UI.ViewModels;

public partial class HandlingUnitMultiSelectVM : ObservableObject
    {
        private readonly ILogger<HandlingUnitMultiSelectVM> _logger;
        private readonly IMessageDialogService _messageDialogService;
        private readonly IHandlingUnitService _handlingUnitService;
        private readonly IUIThreadHelper _uiThreadHelper;

        /// <summary>
        /// Set by the caller to close the dialog; the bool tells confirm from cancel, and the list
        /// is null on cancel.
        /// </summary>
        public Action<bool, List<Guid>>? RequestClose;
        public Window? Window { get; set; }
        public ObservableCollection<SelectableItem<HandlingUnit>> Items { get; } = new();

        /// <summary>
        /// The default view is the same one bound controls use, so any filter or sort set on it
        /// decides what FilteredItems yields.
        /// </summary>
        private ICollectionView ItemsView => CollectionViewSource.GetDefaultView(Items);

        public bool HasAnySelectedItems => Items.Any(i => i.IsSelected);

        public int SelectedTotalCount => Items.Count(i => i.IsSelected);
        /// <summary>
        /// Counts only the items that pass the view's current filter, while SelectedTotalCount
        /// counts all items.
        /// </summary>
        public int SelectedFilteredCount => FilteredItems().Count(i => i.IsSelected);

        private bool? _selectAllFiltered;
        public bool? SelectAllFiltered
        {
            get => _selectAllFiltered;
            set
            {
                // A null value coming from the checkbox's third state is only stored and leaves
                // item selections unchanged.
                if (_selectAllFiltered == value) return;
                _selectAllFiltered = value;
                OnPropertyChanged();

                // csak akkor alkalmazunk, ha explicit true/false
                if (value is bool v)
                {
                    // Each assignment fires the item handler, which recomputes state per item. The
                    // calls after the loop settle the final state, e.g. 3 visible with 1 selected
                    // and value true gives all 3 selected and the flag true.
                    foreach (var it in FilteredItems())
                        it.IsSelected = v;

                    UpdateSelectAllFilteredState();
                    RaiseSelectionCountsChanged();
                }
            }
        }

        public HandlingUnitMultiSelectVM(List<HandlingUnit> handlingUnits)
        {
            _logger = ServiceLocator.GetRequiredService<ILogger<HandlingUnitMultiSelectVM>>();
            _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
            _handlingUnitService = ServiceLocator.GetRequiredService<IHandlingUnitService>();
            _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();

            // HasAnySelectedItems változás -> Confirm gomb state
            PropertyChanged += HandlingUnitMultiSelectVM_PropertyChanged;

            // Items is bound to the view, so it is filled inside the UI-thread callback.
            _uiThreadHelper.RunOnUIThread(() =>
            {
                Items.Clear();
                foreach (var handlingUnit in handlingUnits)
                {
                    var si = new SelectableItem<HandlingUnit>(handlingUnit, false, true);
                    // Without this subscription, ticking a single row would not refresh the
                    // counts, the select-all flag or the command states.
                    si.PropertyChanged += OnSelectableItemPropertyChanged;
                    Items.Add(si);
                }
            });
        }

        private IEnumerable<SelectableItem<HandlingUnit>> FilteredItems()
        {
            // Ha van filter: ItemsView-ben ott vannak a látható elemek
            return ItemsView.OfType<SelectableItem<HandlingUnit>>();
        }
        /// <summary>
        /// Ties CanExecute of both commands to HasAnySelectedItems notifications raised from the
        /// item handler and RaiseSelectionCountsChanged.
        /// </summary>
        private void HandlingUnitMultiSelectVM_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(HasAnySelectedItems))
            {
                ConfirmCommand.NotifyCanExecuteChanged();
                ClearSelectionCommand.NotifyCanExecuteChanged();
            }
        }

        private void OnSelectableItemPropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            if (sender == null) return;

            if (e.PropertyName == nameof(SelectableItem<HandlingUnit>.IsSelected))
            {
                OnPropertyChanged(nameof(HasAnySelectedItems));
                RaiseSelectionCountsChanged();
                UpdateSelectAllFilteredState();
            }
        }

        /// <summary>
        /// Writes the backing field directly so the setter does not push the value back onto the
        /// items. For example, 4 visible with 2 selected gives null, and no visible items gives
        /// false.
        /// </summary>
        private void UpdateSelectAllFilteredState()
        {
            var filtered = FilteredItems().ToList();

            if (filtered.Count == 0)
                _selectAllFiltered = false;
            else
            {
                var sel = filtered.Count(i => i.IsSelected);
                _selectAllFiltered = sel == 0 ? false
                                  : sel == filtered.Count ? true
                                  : (bool?)null;
            }

            OnPropertyChanged(nameof(SelectAllFiltered));
        }

        private void RaiseSelectionCountsChanged()
        {
            OnPropertyChanged(nameof(HasAnySelectedItems));
            OnPropertyChanged(nameof(SelectedTotalCount));
            OnPropertyChanged(nameof(SelectedFilteredCount));
        }

        private List<HandlingUnit> GetSelectedItems()
        {
            return Items
                .Where(i => i.IsSelected)
                .Select(i => i.Item)
                .ToList();
        }


        [RelayCommand]
        private void ToggleSelectAll()
        {
            var filtered = FilteredItems();

            // If every visible item is selected, all are deselected; otherwise all are selected.
            // With no visible items, All is true, so nothing changes.
            var allSelected = filtered.All(it => it.IsSelected);
            var shouldSelect = !allSelected;

            foreach (var it in filtered)
                it.IsSelected = shouldSelect;

            UpdateSelectAllFilteredState();
            RaiseSelectionCountsChanged();
        }


        [RelayCommand(CanExecute = nameof(CanClearSelection))]
        private void ClearSelection()
        {
            // Unlike the select-all actions, this clears items hidden by the filter too.
            foreach (var item in Items)
                item.IsSelected = false;
            UpdateSelectAllFilteredState();
            RaiseSelectionCountsChanged();
        }

        public bool CanClearSelection()
        {
            return this.HasAnySelectedItems;
        }

        [RelayCommand]
        public void Cancel()
        {
            RequestClose?.Invoke(false, null!);
        }

        [RelayCommand(CanExecute = nameof(CanConfirm))]
        public void Confirm()
        {
            var selectedHandlingUnits = GetSelectedItems();
            // Guards direct calls that bypass CanConfirm.
            if (selectedHandlingUnits.Count == 0)
            {
                // A "Confirm" disabled lesz, de védekezni jó lehet
                return;
            }

            var selectedIds = selectedHandlingUnits
                .Select(i => i.Id!.Value)
                .ToList();

            RequestClose?.Invoke(true, selectedIds);
        }

        public bool CanConfirm()
        {
            return this.HasAnySelectedItems;
        }
    }
