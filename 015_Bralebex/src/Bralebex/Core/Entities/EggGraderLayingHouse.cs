using Bralebex.Core.Attributes;

namespace Bralebex.Core.Entities
{
    [GenerateTypeShape]
    public class EggGraderLayingHouse : BaseDbEntity
    {

        /// <summary>
        /// Not nullable, unlike the consumable links, so every laying house must name a packing
        /// site.
        /// </summary>
        public Guid EggGraderPackingCenterLocationId { get; set; }
        public int NumberOfBirds { get; set; }

        #region Virtual Properties
        public string? LayingHouseName { get; set; }

        public EggGraderPackingCenterLocation? EggGraderPackingCenterLocation { get; set; } 
        #endregion
    }
}
