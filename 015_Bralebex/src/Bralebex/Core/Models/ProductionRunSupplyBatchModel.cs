using System;
using System.Collections.Generic;
using System.Linq;
using CommunityToolkit.Mvvm.ComponentModel;
using Bralebex.Core.Entities;

namespace Bralebex.Core.Models
{
    /// <summary>
    /// Handler für einen Produktionslauf-Lieferant-Batch
    /// Repräsentiert die Information, welcher Teil einer Lieferung welchem Spektrum zugeordnet wird
    /// </summary>
    /// <param name="productionRunSupplyBatch"> Entität des Batches </param>
    /// <param name="productionRunSupplyModel"> Entität des dazugehörigen Lieferanten im Produktionslauf </param>
    public partial class ProductionRunSupplyBatchModel(ProductionRunSupplyBatch productionRunSupplyBatch, ProductionRunSupplyModel productionRunSupplyModel) : BaseEntityModel<ProductionRunSupplyBatch>(productionRunSupplyBatch)
    {
        /// <summary>
        /// Produktionslauf-Lieferant zu dem dieser Batch gehört
        /// </summary>
        public ProductionRunSupplyModel ProductionRunSupply {  get; private set; } = productionRunSupplyModel;

        #region Entity-Props
        /// <summary>
        /// ID des Batches
        /// </summary>
        public Guid? Id { get => _entity.Id; }
        /// <summary>
        /// Produktionslauf-Lieferanten-Id zu der der Batch gehört
        /// </summary>
        public Guid? ProductionRunSupplyId { get => _entity.ProductionRunSupplyId; set => SetProperty(_entity.ProductionRunSupplyId, value, _entity, (u, n) => u.ProductionRunSupplyId = n); }
        /// <summary>
        /// ID des Produktionsbatches zu der der Batch zugeordnet werden soll
        /// </summary>
        public Guid? ProductionBatchId { get => _entity.ProductionBatchId; private set => SetProperty(_entity.ProductionBatchId, value, _entity, (u, n) => u.ProductionBatchId = n); }

        /// <summary>
        /// Spektrumzonen, auf die der Batch einwirkt
        /// Ist das feld NULL, ist die Belieferung für alle Spektrumzonen des Spektrums
        /// </summary>
        public string? ScopeZonesStr { get => _entity.ScopeZonesStr; set => SetProperty(_entity.ScopeZonesStr, value, _entity, (u, n) => u.ScopeZonesStr = n); }
        /// <summary>
        /// Liste der Zonen, auf die der Batch einwirkt
        /// Ist das Feld null, ist die Belieferung für alle Spektrumzonen des Spektrums
        /// </summary>
        public IReadOnlySet<string> ScopeZoneIds => (ScopeZonesStr == null ? ProductionRunSupply.ZoneIds.ToList() : ScopeZonesStr.Split(',', System.StringSplitOptions.RemoveEmptyEntries | System.StringSplitOptions.TrimEntries).ToList()).ToHashSet(StringComparer.Ordinal);

        /// <summary>
        /// Gibt an, ob die Zuordnung zu einem Produktionsbatch vom Benutzer bestätigt wurde
        /// </summary>
        public bool IsConfirmed { get => _entity.IsConfirmed; set => SetProperty(_entity.IsConfirmed, value, _entity, (u, n) => u.IsConfirmed = n); }

        /// <summary>
        /// Menge an Dreck in der Lieferung (in DirtyUOM)
        /// </summary>
        public decimal DirtyQuantity { get => _entity.DirtyQuantity; set => SetProperty(_entity.DirtyQuantity, value, _entity, (u, n) => u.DirtyQuantity = n); }
        /// <summary>
        /// UOM des DirtyQuantity
        /// </summary>
        [ObservableProperty]
        public partial UOM DirtyUOM { get; set; }
        /// <summary>
        /// Menge an Cracked in der Lieferung (in CrackedUOM)
        /// </summary>
        public decimal CrackedQuantity { get => _entity.CrackedQuantity; set => SetProperty(_entity.CrackedQuantity, value, _entity, (u, n) => u.CrackedQuantity = n); }
        /// <summary>
        /// UOM des CrackedQuantity
        /// </summary>
        [ObservableProperty]
        public partial UOM CrackedUOM { get; set; }
        #endregion

        #region NavProps
        /// <summary>
        /// Produktionsbatch, dem diese Belieferung zugeordnet wurde
        /// </summary>
        public ProductionBatchModel? ProductionBatch => ProductionBatchId.HasValue ? ProductionRunSupply.ProductionRun.ProductionBatches.FirstOrDefault(pb => pb.Id == ProductionBatchId) : null;

        #endregion
    }
}
