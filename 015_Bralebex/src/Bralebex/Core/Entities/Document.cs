using PolyType;
using Bralebex.Core.Classes;
using Bralebex.Core.Enums;
using Bralebex.Core.ValueObjects;

namespace Bralebex.Core.Entities
{
    [GenerateShape]
    public partial class Document
    {
        /// <summary>
        /// Type code and description are copied next to the id, so they can be read without loading
        /// the type.
        /// </summary>
        public Guid? DocumentTypeId { get; set; }
        public string? DocumentTypeCode { get; set; }
        public string? DocumentTypeDescription { get; set; }

        public Guid? CreatedByEmployeeId { get; set; }
        public string? CreatedByEmployeeName { get; set; }

        public Guid? UpdatedByEmployeeId { get; set; }
        public string? UpdatedByEmployeeName { get; set; }

        public Guid? SeriesId { get; set; }
        public string? SeriesCode { get; set; }
        /// <summary>
        /// Number is not nullable, so an unassigned document reads as 0.
        /// </summary>
        public int Number { get; set; }

        public Guid? DocumentStatusId { get; set; }
        public string? Barcode { get; set; }
        /// <summary>
        /// Date is also non-nullable; unset it holds DateTime.MinValue.
        /// </summary>
        public DateTime Date { get; set; }
        public DateTime? PlannedProductionDate { get; set; }

        public Guid? RelatedDocumentId { get; set; }

        /// <summary>
        /// Origin location details are stored as flat text beside the id, so they keep their values
        /// even if the location itself changes.
        /// </summary>
        public Guid? OriginLocationId { get; set; }
        public string? OriginLocationName { get; set; }
        public string? OriginLocationAddress { get; set; }
        public string? OriginLocationCity { get; set; }
        public string? OriginLocationPostalCode { get; set; }
        public string? OriginLocationCountryName { get; set; }

        public Guid? CustomerId { get; set; }
        public string? CustomerName { get; set; }
        public Guid? DeliveryCustomerAddressId { get; set; }

        public Guid? SupplierId { get; set; }
    }
}
