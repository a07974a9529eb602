/*
 * Joins an egg grader to a laying-house location that supplies it and records that house's bird
 * count, using nullable IDs alongside navigation properties.
 */
using Bralebex.Core.Attributes;

namespace Bralebex.Core.Entities
{
    [GenerateTypeShape]
    public class EggGraderLayingHouse : BaseDbEntity
    {
        public Guid? EggGraderId { get; set; }

        /// <summary>
        /// The laying house location that feeds this egg grader.
        /// </summary>
        public Guid? LocationId { get; set; }
        public int NumberOfBirds { get; set; }

        #region Virtual Properties
        /// <summary>
        /// Held as plain text; nothing in this class derives it from Location.
        /// </summary>
        public string? LayingHouseName { get; set; }

        public EggGrader? EggGrader { get; set; }

        public Location? Location { get; set; }
        #endregion
    }
}
