/*
 * Models one input to the batch: a fixed registered quantity plus an editable adjustment, which
 * give the reconciled quantity and a local validity check. Editing the reference, lot or
 * adjustment runs RefreshCalculations through the generated change hooks. That method re-raises
 * the dependent properties and then invokes the changed callback supplied at construction, so an
 * owner can recompute its totals.
 */
using System;
using CommunityToolkit.Mvvm.ComponentModel;

namespace Bralebex.Backoffice.UI.ViewModels
{
    public partial class ProductionComponentVM : ObservableObject
    {
        /// <summary>
        /// Invoked after every recalculation, including ones triggered while the constructor
        /// assigns the observable properties.
        /// </summary>
        private readonly Action _changed;

        public Guid Id { get; }
        public string StockSourceKey { get; }
        public ProductionComponentKind ComponentKind { get; }

        /// <summary>
        /// The toolkit generates a StockItemReference property from this field, and its setter
        /// calls OnStockItemReferenceChanged below.
        /// </summary>
        [ObservableProperty]
        private string stockItemReference;

        [ObservableProperty]
        private string lotCode;

        public decimal RegisteredQuantity { get; }

        [ObservableProperty]
        private decimal adjustmentQuantity;

        public decimal AvailableForAdjustment { get; }
        public bool HasAvailabilityLimit { get; }

        public bool IsAddedDuringReconciliation => ComponentKind == ProductionComponentKind.ManualCorrection;

        public bool CanEditIdentity => false;

        public bool CanRemove => IsAddedDuringReconciliation;

        public decimal ReconciledQuantity => RegisteredQuantity + AdjustmentQuantity;

        public string ComponentTypeText => ComponentKind switch
        {
            ProductionComponentKind.PalletStock => "Palete em stock",
            ProductionComponentKind.DirectFeed => "Alimentação direta",
            _ => "Componente adicionado"
        };
        public string AvailabilityText => HasAvailabilityLimit
            ? $"Disponível para ajuste: {AvailableForAdjustment:N0} ovos"
            : "Sem limite de stock nesta vista";
        public string DetailText => $"{ComponentTypeText} · {AvailabilityText}";
        /// <summary>
        /// Example: registered 100 with adjustment -30 gives 70, which is valid. Adjustment -120
        /// gives -20, which fails. A manual correction also needs a reference, a lot and more than
        /// zero, so 0 plus 0 fails even with both texts filled.
        /// </summary>
        public bool IsLocallyValid =>
            IsWholeNumber(RegisteredQuantity) &&
            IsWholeNumber(AdjustmentQuantity) &&
            ReconciledQuantity >= 0 &&
            IsWholeNumber(ReconciledQuantity) &&
            (!IsAddedDuringReconciliation ||
                (!string.IsNullOrWhiteSpace(StockItemReference) &&
                 !string.IsNullOrWhiteSpace(LotCode) &&
                 ReconciledQuantity > 0));

        public string QuantityForeground => IsLocallyValid ? "#202938" : "#B42318";

        public ProductionComponentVM(
            Guid id,
            string stockSourceKey,
            ProductionComponentKind componentKind,
            string stockItemReference,
            string lotCode,
            decimal registeredQuantity,
            decimal adjustmentQuantity,
            decimal availableForAdjustment,
            bool hasAvailabilityLimit,
            Action changed)
        {
            Id = id;
            StockSourceKey = stockSourceKey;
            ComponentKind = componentKind;
            RegisteredQuantity = registeredQuantity;
            AvailableForAdjustment = availableForAdjustment;
            HasAvailabilityLimit = hasAvailabilityLimit;
            // Must be assigned before the three observable properties below. Their setters can
            // fire the change hooks, which call _changed, so assigning it later could invoke a
            // null delegate.
            _changed = changed;
            StockItemReference = stockItemReference;
            LotCode = lotCode;
            AdjustmentQuantity = adjustmentQuantity;
        }

        private void RefreshCalculations()
        {
            OnPropertyChanged(nameof(ReconciledQuantity));
            OnPropertyChanged(nameof(DetailText));
            OnPropertyChanged(nameof(IsLocallyValid));
            OnPropertyChanged(nameof(QuantityForeground));
            _changed();
        }

        /// <summary>
        /// Example: Truncate(2.5) is 2, which is not equal to 2.5, so 2.5 is rejected. Whole values
        /// pass.
        /// </summary>
        private static bool IsWholeNumber(decimal value) => decimal.Truncate(value) == value;

        /// <summary>
        /// The generated setter calls these hooks only when the new value differs from the stored
        /// one.
        /// </summary>
        partial void OnStockItemReferenceChanged(string? oldValue, string newValue) => RefreshCalculations();

        partial void OnLotCodeChanged(string? oldValue, string newValue) => RefreshCalculations();

        partial void OnAdjustmentQuantityChanged(decimal oldValue, decimal newValue) => RefreshCalculations();
    }
}
