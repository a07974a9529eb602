using System;

using CommunityToolkit.Mvvm.ComponentModel;

namespace Bralebex.Backoffice.UI.ViewModels.ProductionReconciliationV22
{
    /// <summary>
    /// Rateio por lote registado, nunca por global mínimo entre produto registado e classificador.
    /// </summary>
    /// <remarks>
    /// <para><strong>Contrato actualizado:</strong> consumer, refacção e transferência não concorrem
    /// pela quantidade bruta do classificador; apenas resultados registados aguardam distribuição.</para>
    /// </remarks>
    public partial class BatchResultAllocationVM : ObservableObject
    {
        /// <summary>Único lote relevante a respectiva picagem; depois nunca é reutilizado.</summary>
        public Guid BatchId { get; }

        /// <summary>Código apenas para demonstração no protótipo; será devolvido pelo modelo.</summary>
        public string BatchCode { get; }

        /// <summary>Código do resultado do produto registado.</summary>
        public string ResultCode { get; }

        /// <summary>Nome do resultado do produto registado.</summary>
        public string ResultName { get; }

        /// <summary>Consumer, refacção ou transferência.</summary>
        public ProductionResultKind Kind { get; }

        /// <summary>Quantidade lançada pela EC/WMS para aquele lote e produto.</summary>
        public decimal RegisteredQuantity { get; }

        /// <summary>Quantidade distribuída pelo classificador; nula para resultados não classificáveis.</summary>
        [ObservableProperty]
        private decimal? _classifierQuantity;

        /// <summary>Material imputado pelo WMS, imputado pela máquina ou ajustado manualmente.</summary>
        [ObservableProperty]
        private AllocationOrigin _origin;

        /// <summary>Indica se esta linha recebe proposta pelo classificador.</summary>
        public bool CanAllocateFromClassifier => Kind != default;

        /// <summary>Quantidade efectivamente usada na comparação deste resultado.</summary>
        public decimal ComparisonQuantity => Kind != default ? ClassifierQuantity ?? 0 : RegisteredQuantity;

        /// <summary>Rótulo da origem visível ao utente.</summary>
        public string OriginText => Origin switch
        {
            AllocationOrigin.Registered => "WMS",
            AllocationOrigin.Machine => "Máquina",
            AllocationOrigin.Manual => "Manual",
            _ => "AUTO proporcional"
        };

        /// <summary>Cor textual do rótulo de origem.</summary>
        public string OriginForeground => Origin switch
        {
            AllocationOrigin.AutoProportional => "#175CD3",
            AllocationOrigin.Manual => "#A85D00",
            _ => "#667085"
        };

        /// <summary>Validação local para impedir gravação de rateio impossível.</summary>
        public bool IsLocallyValid => RegisteredQuantity >= 0
                                      && IsWholeNumber(RegisteredQuantity)
                                      && (!CanAllocateFromClassifier || ClassifierQuantity is not null
                                          && ClassifierQuantity >= 0
                                          && IsWholeNumber(ClassifierQuantity.Value));

        private readonly Action _changed;
        /// <summary>
        /// While true, changes to ClassifierQuantity keep the current Origin, and neither property
        /// change raises Refresh or the parent callback.
        /// </summary>
        private bool _suppressOriginChange;

        /// <summary>Cria uma linha de rateio pronta para demonstração e validação local.</summary>
        public BatchResultAllocationVM(
            Guid batchId,
            string batchCode,
            string resultCode,
            string resultName,
            ProductionResultKind kind,
            decimal registeredQuantity,
            decimal? classifierQuantity,
            AllocationOrigin origin,
            Action changed)
        {
            BatchId = batchId;
            BatchCode = batchCode;
            ResultCode = resultCode;
            ResultName = resultName;
            Kind = kind;
            RegisteredQuantity = registeredQuantity;
            _changed = changed;
            // Initial values load under suppression, so a classifiable line keeps the given origin
            // instead of turning Manual, and the parent is not notified during construction.
            _suppressOriginChange = true;
            try
            {
                ClassifierQuantity = classifierQuantity;
                Origin = origin;
            }
            finally
            {
                _suppressOriginChange = false;
            }
        }

        /// <summary>
        /// Atribui uma quantidade ao classificador. <paramref name="origin"/> marca
        /// AUTO, quando esta foi calculada por apuro no total operacional, ou Manual, quando alterada à mão.
        /// </summary>
        public void SetClassifierQuantity(decimal value, AllocationOrigin origin)
        {
            // Suppression keeps the caller's origin. Without it, the quantity change below would
            // overwrite it with Manual.
            _suppressOriginChange = true;
            try
            {
                Origin = origin;
                ClassifierQuantity = value;
            }
            finally
            {
                _suppressOriginChange = false;
            }
            // One Refresh after both assignments, so the parent callback runs once per call, even
            // when neither value changed.
            Refresh();
        }

        private void Refresh()
        {
            // These are computed properties with no generated notifications, so each dependant is
            // raised by hand.
            OnPropertyChanged(nameof(ComparisonQuantity));
            OnPropertyChanged(nameof(OriginText));
            OnPropertyChanged(nameof(OriginForeground));
            OnPropertyChanged(nameof(IsLocallyValid));
            // The parent is told last, after this row's bindings already see the new values.
            _changed();
        }

        /// <summary>Confirma se valor corresponde a unidade inteira.</summary>
        private static bool IsWholeNumber(decimal value) => decimal.Truncate(value) == value;

        /// <summary>Marca alteração manual e actualiza totais classificador.</summary>
        partial void OnClassifierQuantityChanged(decimal? oldValue, decimal? newValue)
        {
            if (_suppressOriginChange)
            {
                return;
            }

            // Only classifiable lines become Manual on edit. A line without classifier allocation
            // keeps its origin.
            if (CanAllocateFromClassifier && oldValue != newValue)
            {
                Origin = AllocationOrigin.Manual;
            }
            Refresh();
        }

        /// <summary>Actualiza rótulo de origem sem pressupor cálculo.</summary>
        partial void OnOriginChanged(AllocationOrigin oldValue, AllocationOrigin newValue)
        {
            // Under suppression no refresh happens here. SetClassifierQuantity does its own
            // refresh, and the constructor raises none.
            if (!_suppressOriginChange)
            {
                Refresh();
            }
        }
    }
}
