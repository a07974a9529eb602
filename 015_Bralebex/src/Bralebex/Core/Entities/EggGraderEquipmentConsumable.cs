using System;
using Bralebex.Core.Attributes;

namespace Bralebex.Core.Entities
{
    /// <summary>
    /// Represents an operational consumable used by egg-grader packing-room equipment.
    /// </summary>
    [GenerateTypeShape]
    public class EggGraderEquipmentConsumable : BaseDbEntity
    {
        /// <summary>
        /// Nullable, so a consumable can be stored before it is tied to a machine or a product.
        /// </summary>
        public Guid? EggGraderEquipmentId { get; set; }

        public Guid? ProductId { get; set; }

        /// <summary>
        /// Units of this consumable consumed per 1000 eggs graded.
        /// </summary>
        public decimal RatePerThousandEggs { get; set; }

        /// <summary>
        /// Unit of measure of this consumable.
        /// </summary>
        public Guid? UOMId { get; set; }

        /// <summary>
        /// Defaults to true, so a newly created consumable counts as in use until it is cleared.
        /// </summary>
        public bool IsActive { get; set; } = true;

        #region Virtual Properties

        public EggGraderEquipment? EggGraderEquipment { get; set; }

        public Product? Product { get; set; }

        public UOM? UOM { get; set; }

        #endregion
    }
}
