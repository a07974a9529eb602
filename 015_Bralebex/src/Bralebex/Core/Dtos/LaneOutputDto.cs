/*
 * Values describing one lane's output: lane number, packing centre, product, quantity, grade,
 * size, lot codes, dates and GTIN, all required so an initializer must set every one. The four
 * operator and document code members are static and return an empty string.
 */
using System;
using Bralebex.Core.Entities;

namespace Bralebex.Core.Dtos
{
    public class LaneOutputDto
    {
        public required int Lane { get; set; }

        public required string PackingCenterCode { get; set; }

        public required string PackingCenterName { get; set; }

        public required string ProductName { get; set; }

        /// <summary>
        /// Decimal, so fractional quantities are kept exactly.
        /// </summary>
        public required decimal Quantity { get; set; }

        public required string EggGrade { get; set; }

        public required string EggSize { get; set; }

        public required string EggSizeDescription { get; set; }

        public required string LotCode { get; set; }

        public required string TradeLotCode { get; set; }

        public required DateTime PackingDate { get; set; }

        public required DateTime BestBeforeDate { get; set; }

        public required string Gtin { get; set; }

        /// <summary>
        /// Static and always empty: shared by every instance and read through the type, not from an
        /// object.
        /// </summary>
        public static string GradingOperatorCode => string.Empty;

        public static string PackingOperatorCode => string.Empty;

        public static string OperatorCode => string.Empty;

        public static string ProductionBatchDocumentCode => string.Empty;
    }
}
