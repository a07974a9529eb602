using System;
using System.Collections.Generic;

using CommunityToolkit.Mvvm.ComponentModel;

namespace Bralebex.Backoffice.UI.ViewModels.ProductionReconciliationV22
{
    /// <summary>Equação independente para as duas etapas da fase intermédia.</summary>
    /// <remarks>
    /// <para><strong>Contrato actualizado:</strong> saldo, produção e consumos da etapa dois são
    /// seleccionados pelo produto primário total do produtor e destino; consumos e incidentes podem
    /// ser multiprodutor quando não há controlo de rastreabilidade.</para>
    /// </remarks>
    public partial class IntermediateStockFlowVM : ObservableObject
    {
        /// <summary>
        /// Produced quantity and average weight are read through these providers on every access,
        /// so they can change with no setter here. Whoever changes their source must call
        /// RefreshDerivedValues.
        /// </summary>
        private readonly Func<decimal> _producedQuantityProvider;
        private readonly Func<decimal> _averageWeightProvider;
        /// <summary>
        /// Parent callback, invoked after every incident edit so screen totals are recomputed.
        /// </summary>
        private readonly Action _changed;

        /// <summary>Motivos oferecidos na combobox de divergências da fase intermédia.</summary>
        public IReadOnlyList<string> AvailableIncidentReasons => IncidentReasonOptions;

        /// <summary>Produto elegível para a etapa.</summary>
        public string ProductCode { get; }

        /// <summary>Nome apresentado ao lado do código do produto.</summary>
        public string ProductName { get; }

        /// <summary>Indica se a equação é entre classificador e embalador ou entre empacotamentos.</summary>
        public IntermediateStockStage Stage { get; }

        /// <summary>Saldo editado inicialmente no bloco de transferência; pode ser corrigido aqui.</summary>
        public decimal OpeningStockQuantity { get; }

        /// <summary>Quantidade dada entrada no material do nível a preencher.</summary>
        public decimal ProducedQuantity => _producedQuantityProvider();

        /// <summary>Unidades empacotadas na etapa representada por esta equação.</summary>
        public decimal ConsumedQuantity { get; }

        /// <summary>Saldo final físico, mantendo a linha sempre reconciliada.</summary>
        public decimal ClosingStockQuantity { get; }

        /// <summary>Gramagem media do SKU, conhecida por produto/lote e convertida em kg para visualização.</summary>
        public decimal AverageWeightGrams => _averageWeightProvider();

        /// <summary>Rótulo curto da origem de destino/transição.</summary>
        public string SourceText { get; }

        /// <summary>Rótulo da etapa física.</summary>
        public string StageText => Stage == IntermediateStockStage.ClassifierToPrimary
            ? "Classificado → emb. primário"
            : "Emb. primário → secundário";

        /// <summary>Subtotal reservado a perda, desperdício ou ajuste, sempre fora do saldo final.</summary>
        [ObservableProperty]
        private decimal _incidentQuantity;

        /// <summary>Motivo obrigatório quando o incidente é superior a zero.</summary>
        [ObservableProperty]
        private string _incidentReason;

        /// <summary>Diferença já líquida de incidentes; qualquer valor diferente de zero devolve o fluxo para análise.</summary>
        public decimal Difference => OpeningStockQuantity + ProducedQuantity - ConsumedQuantity - IncidentQuantity - ClosingStockQuantity;

        /// <summary>Converte o saldo de abertura em kg para conferência com o Excel.</summary>
        public decimal OpeningMassKg => OpeningStockQuantity * AverageWeightGrams / 1000;

        /// <summary>Converte consumo em kg por SKU/destino.</summary>
        public decimal ConsumedMassKg => ConsumedQuantity * AverageWeightGrams / 1000;

        /// <summary>Converte incidente em kg para o motivo de desvio/perda.</summary>
        public decimal IncidentMassKg => IncidentQuantity * AverageWeightGrams / 1000;

        /// <summary>Converte saldo final em kg para fecho numérico no modo massa.</summary>
        public decimal ClosingMassKg => ClosingStockQuantity * AverageWeightGrams / 1000;

        /// <summary>Regras locais antes de comparar com o motor de fecho.</summary>
        public bool IsLocallyValid => OpeningStockQuantity >= 0
                                      && ProducedQuantity >= 0
                                      && ConsumedQuantity >= 0
                                      && IncidentQuantity >= 0
                                      && ClosingStockQuantity >= 0
                                      && IsWholeNumber(OpeningStockQuantity)
                                      && IsWholeNumber(ProducedQuantity)
                                      && IsWholeNumber(ConsumedQuantity)
                                      && IsWholeNumber(IncidentQuantity)
                                      && IsWholeNumber(ClosingStockQuantity)
                                      && (IncidentQuantity == 0 || !string.IsNullOrWhiteSpace(IncidentReason));

        /// <summary>Texto compacto de validação para a linha de fluxo.</summary>
        public string StatusText => Difference == 0 && IsLocallyValid ? "Conciliado" : "Diferença";

        /// <summary>Cor textual de fundo para a validação da linha.</summary>
        public string StatusBackground => Difference == 0 && IsLocallyValid ? "#EAF7EE" : "#FEEEEC";

        /// <summary>Cor textual da letra para a validação da linha.</summary>
        public string StatusForeground => Difference == 0 && IsLocallyValid ? "#187A3A" : "#B42318";

        /// <summary>Cor da moldura de validação da linha.</summary>
        public string StatusBorder => Difference == 0 && IsLocallyValid ? "#A7D7B5" : "#F0B5B0";

        /// <summary>
        /// Cria a linha compacta com saldo inicial constante, respectiva origem e destino de visualização.
        /// </summary>
        public IntermediateStockFlowVM(
            string productCode,
            string productName,
            IntermediateStockStage stage,
            decimal openingStockQuantity,
            Func<decimal> producedQuantityProvider,
            decimal consumedQuantity,
            decimal incidentQuantity,
            decimal closingStockQuantity,
            Func<decimal> averageWeightProvider,
            string sourceText,
            string incidentReason,
            Action changed)
        {
            ProductCode = productCode;
            ProductName = productName;
            Stage = stage;
            OpeningStockQuantity = openingStockQuantity;
            _producedQuantityProvider = producedQuantityProvider;
            ConsumedQuantity = consumedQuantity;
            ClosingStockQuantity = closingStockQuantity;
            _averageWeightProvider = averageWeightProvider;
            SourceText = sourceText;
            _changed = changed;
            // The incident fields go last and through the generated setters, after _changed and
            // the providers are assigned, because a change runs Refresh, which calls _changed. A
            // non-zero quantity or a non-null reason therefore notifies the parent while the row
            // is still being built.
            IncidentQuantity = incidentQuantity;
            IncidentReason = incidentReason;
        }

        /// <summary>Notifica os cálculos locais quando o limite mínimo operacional muda.</summary>
        public void RefreshDerivedValues()
        {
            // The provider-backed values are raised too, since nothing else signals that their
            // source changed.
            OnPropertyChanged(nameof(ProducedQuantity));
            OnPropertyChanged(nameof(AverageWeightGrams));
            // Example: opening 10 + produced 100 − consumed 95 − incident 3 − closing 12 = 0. Any
            // non-zero result sends the row to Diferença.
            OnPropertyChanged(nameof(Difference));
            // Mass is units times grams per unit divided by 1000, so 120 units at 250 g give 30
            // kg. All four masses follow the provider's current weight.
            OnPropertyChanged(nameof(OpeningMassKg));
            OnPropertyChanged(nameof(ConsumedMassKg));
            OnPropertyChanged(nameof(IncidentMassKg));
            OnPropertyChanged(nameof(ClosingMassKg));
            // A row counts as reconciled only when both the difference is zero and it is locally
            // valid. For example, an incident of 3 with a blank reason stays Diferença even when
            // the difference is zero.
            OnPropertyChanged(nameof(IsLocallyValid));
            OnPropertyChanged(nameof(StatusText));
            OnPropertyChanged(nameof(StatusBackground));
            OnPropertyChanged(nameof(StatusForeground));
            OnPropertyChanged(nameof(StatusBorder));
        }

        /// <summary>Actualiza linha e recálculo global depois de incidente manual.</summary>
        partial void OnIncidentQuantityChanged(decimal oldValue, decimal newValue)
        {
            // An incident changes Difference, IncidentMassKg and validity, so the whole row and
            // the parent are recomputed.
            Refresh();
        }

        /// <summary>Actualiza o motivo obrigatório do subtotal de incidentes.</summary>
        partial void OnIncidentReasonChanged(string oldValue, string newValue)
        {
            // The reason affects only validity, but the full refresh keeps the status text and
            // colours in step with it.
            Refresh();
        }

        /// <summary>Recalcula apresentação local enviando notificação à janela pai.</summary>
        private void Refresh()
        {
            // Local notifications come first, then the parent, so the parent reads this row's
            // updated values.
            RefreshDerivedValues();
            _changed();
        }

        /// <summary>Confirma se valor corresponde a unidade inteira.</summary>
        private static bool IsWholeNumber(decimal value) => decimal.Truncate(value) == value;

        /// <summary>Mantém combobox de motivos alinhada com as opções de divergência em toda a ecrã.</summary>
        public static IReadOnlyList<string> IncidentReasonOptions { get; } =
        [
            "",
            "Quebra na transferência",
            "Dano de embalagem",
            "Amostragem / qualidade",
            "Arranque / limpeza",
            "Mudança de formato",
            "Correção de contagem",
            "Variância desconhecida"
        ];
    }
}
