/*
 * Gathers the dotted navigation-path lists used when loading offline shipments for different
 * views, plus the builder of an 18-digit SSCC code. Each list property is expression-bodied, so
 * every read returns a new array that a caller can change without affecting later reads. Paths are
 * joined from nameof results with dots, and each intermediate level is listed on its own before
 * the deeper ones. TryCreateSsccCodeAsync checks the company's GS1 prefix, asks the sequence
 * counter service for the next number, zero-pads it into the 17 data digits and appends the check
 * digit from GtinUtil. Any exception along the way becomes a failed Result.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.ValueObjects;

namespace Bralebex.Core.Util;

/// <summary>
/// Holds no fields or state; each member is static and builds its value afresh on every call.
/// </summary>
public static class OfflineShipmentUtil
{
    /// <summary>
    /// The short list for the PDA listing: only the origin location and the customer, with no
    /// shipment lines or deeper references.
    /// </summary>
    public static string[] PdaListIncludes =>
    [
        nameof(OfflineShipment.OriginLocation),
        nameof(OfflineShipment.Customer),
    ];

    /// <summary>
    /// nameof on a member chain yields only the last identifier, so
    /// nameof(OfflineShipmentLine.Product.UOM) is just "UOM"; the segments before it come from the
    /// explicit prefixes in each string. The deepest path reaches BaseUom through allocation
    /// product, ProductUoms and UOM. The origin location's country and parent appear here but not
    /// in Includes.
    /// </summary>
    public static string[] PrintIncludes =>
    [
        $"{nameof(OfflineShipment.Carrier)}",
        $"{nameof(OfflineShipment.Customer)}",
        $"{nameof(OfflineShipment.DeliveryCustomerAddress)}",
        $"{nameof(OfflineShipment.DeliveryCustomerAddress)}.{nameof(OfflineShipment.DeliveryCustomerAddress.Country)}",
        $"{nameof(OfflineShipment.OfflineShipmentLines)}",
        $"{nameof(OfflineShipment.OfflineShipmentLines)}.{nameof(OfflineShipmentLine.OfflineShipmentLineAllocations)}",
        $"{nameof(OfflineShipment.OfflineShipmentLines)}.{nameof(OfflineShipmentLine.OfflineShipmentLineAllocations)}.{nameof(OfflineShipmentLineAllocation.MainUOM)}",
        $"{nameof(OfflineShipment.OfflineShipmentLines)}.{nameof(OfflineShipmentLine.OfflineShipmentLineAllocations)}.{nameof(OfflineShipmentLineAllocation.Product)}",
        $"{nameof(OfflineShipment.OfflineShipmentLines)}.{nameof(OfflineShipmentLine.OfflineShipmentLineAllocations)}.{nameof(OfflineShipmentLineAllocation.Product)}.{nameof(OfflineShipmentLine.Product.UOM)}",
        $"{nameof(OfflineShipment.OfflineShipmentLines)}.{nameof(OfflineShipmentLine.OfflineShipmentLineAllocations)}.{nameof(OfflineShipmentLineAllocation.Product)}.{nameof(OfflineShipmentLine.Product.ProductUoms)}",
        $"{nameof(OfflineShipment.OfflineShipmentLines)}.{nameof(OfflineShipmentLine.OfflineShipmentLineAllocations)}.{nameof(OfflineShipmentLineAllocation.Product)}.{nameof(OfflineShipmentLine.Product.ProductUoms)}.{nameof(ProductUom.UOM)}",
        $"{nameof(OfflineShipment.OfflineShipmentLines)}.{nameof(OfflineShipmentLine.OfflineShipmentLineAllocations)}.{nameof(OfflineShipmentLineAllocation.Product)}.{nameof(OfflineShipmentLine.Product.ProductUoms)}.{nameof(ProductUom.UOM)}.{nameof(UOM.BaseUom)}",
        $"{nameof(OfflineShipment.OfflineShipmentLines)}.{nameof(OfflineShipmentLine.OfflineShipmentLineAllocations)}.{nameof(OfflineShipmentLineAllocation.ProductPackaging)}",
        $"{nameof(OfflineShipment.OfflineShipmentLines)}.{nameof(OfflineShipmentLine.MainUOM)}",
        $"{nameof(OfflineShipment.OfflineShipmentLines)}.{nameof(OfflineShipmentLine.Product)}",
        $"{nameof(OfflineShipment.OfflineShipmentLines)}.{nameof(OfflineShipmentLine.Product)}.{nameof(OfflineShipmentLine.Product.EggProductionSystem)}",
        $"{nameof(OfflineShipment.OfflineShipmentLines)}.{nameof(OfflineShipmentLine.Product)}.{nameof(OfflineShipmentLine.Product.EggGrade)}",
        $"{nameof(OfflineShipment.OfflineShipmentLines)}.{nameof(OfflineShipmentLine.UOM)}",
        $"{nameof(OfflineShipment.OriginLocation)}",
        $"{nameof(OfflineShipment.OriginLocation)}.{nameof(Location.Country)}",
        $"{nameof(OfflineShipment.OriginLocation)}.{nameof(Location.Parent)}"
    ];

    /// <summary>
    /// The broad list for the full shipment. It loads customer addresses with their country, and
    /// gives both the line product and the allocation product the same references: sales and
    /// purchase UOMs, grade, production system, packaging material type, size mappings with size,
    /// packagings, type, UOMs and stock tracking. Unlike PrintIncludes it has no MainUOM, BaseUom,
    /// delivery address country or origin location country or parent, so code moved between the two
    /// lists must check which paths it reads.
    /// </summary>
    public static string[] Includes =>
    [
        $"{nameof(OfflineShipment.Carrier)}",
        $"{nameof(OfflineShipment.Customer)}",
        $"{nameof(OfflineShipment.Customer)}.{nameof(Customer.CustomerAddresses)}",
        $"{nameof(OfflineShipment.Customer)}.{nameof(Customer.CustomerAddresses)}.{nameof(CustomerAddress.Country)}",
        $"{nameof(OfflineShipment.DeliveryCustomerAddress)}",
        $"{nameof(OfflineShipment.OfflineShipmentLines)}",
        $"{nameof(OfflineShipment.OfflineShipmentLines)}.{nameof(OfflineShipmentLine.Product)}",
        $"{nameof(OfflineShipment.OfflineShipmentLines)}.{nameof(OfflineShipmentLine.Product)}.{nameof(OfflineShipmentLine.Product.DefaultPurchaseUOM)}",
        $"{nameof(OfflineShipment.OfflineShipmentLines)}.{nameof(OfflineShipmentLine.Product)}.{nameof(OfflineShipmentLine.Product.DefaultSalesUOM)}",
        $"{nameof(OfflineShipment.OfflineShipmentLines)}.{nameof(OfflineShipmentLine.Product)}.{nameof(OfflineShipmentLine.Product.EggGrade)}",
        $"{nameof(OfflineShipment.OfflineShipmentLines)}.{nameof(OfflineShipmentLine.Product)}.{nameof(OfflineShipmentLine.Product.EggProductionSystem)}",
        $"{nameof(OfflineShipment.OfflineShipmentLines)}.{nameof(OfflineShipmentLine.Product)}.{nameof(OfflineShipmentLine.Product.PackagingMaterialType)}",
        $"{nameof(OfflineShipment.OfflineShipmentLines)}.{nameof(OfflineShipmentLine.Product)}.{nameof(OfflineShipmentLine.Product.ProductEggSizeMappings)}",
        $"{nameof(OfflineShipment.OfflineShipmentLines)}.{nameof(OfflineShipmentLine.Product)}.{nameof(OfflineShipmentLine.Product.ProductEggSizeMappings)}.{nameof(ProductEggSizeMapping.EggSize)}",
        $"{nameof(OfflineShipment.OfflineShipmentLines)}.{nameof(OfflineShipmentLine.Product)}.{nameof(OfflineShipmentLine.Product.ProductPackagings)}",
        $"{nameof(OfflineShipment.OfflineShipmentLines)}.{nameof(OfflineShipmentLine.Product)}.{nameof(OfflineShipmentLine.Product.ProductType)}",
        $"{nameof(OfflineShipment.OfflineShipmentLines)}.{nameof(OfflineShipmentLine.Product)}.{nameof(OfflineShipmentLine.Product.ProductUoms)}",
        $"{nameof(OfflineShipment.OfflineShipmentLines)}.{nameof(OfflineShipmentLine.Product)}.{nameof(OfflineShipmentLine.Product.ProductUoms)}.{nameof(ProductUom.UOM)}",
        $"{nameof(OfflineShipment.OfflineShipmentLines)}.{nameof(OfflineShipmentLine.Product)}.{nameof(OfflineShipmentLine.Product.StockTrackingType)}",
        $"{nameof(OfflineShipment.OfflineShipmentLines)}.{nameof(OfflineShipmentLine.Product)}.{nameof(OfflineShipmentLine.Product.UOM)}",
        $"{nameof(OfflineShipment.OfflineShipmentLines)}.{nameof(OfflineShipmentLine.UOM)}",
        $"{nameof(OfflineShipment.OfflineShipmentLines)}.{nameof(OfflineShipmentLine.OfflineShipmentLineAllocations)}",
        $"{nameof(OfflineShipment.OfflineShipmentLines)}.{nameof(OfflineShipmentLine.OfflineShipmentLineAllocations)}.{nameof(OfflineShipmentLineAllocation.Product)}",
        $"{nameof(OfflineShipment.OfflineShipmentLines)}.{nameof(OfflineShipmentLine.OfflineShipmentLineAllocations)}.{nameof(OfflineShipmentLineAllocation.Product)}.{nameof(OfflineShipmentLine.Product.DefaultPurchaseUOM)}",
        $"{nameof(OfflineShipment.OfflineShipmentLines)}.{nameof(OfflineShipmentLine.OfflineShipmentLineAllocations)}.{nameof(OfflineShipmentLineAllocation.Product)}.{nameof(OfflineShipmentLine.Product.DefaultSalesUOM)}",
        $"{nameof(OfflineShipment.OfflineShipmentLines)}.{nameof(OfflineShipmentLine.OfflineShipmentLineAllocations)}.{nameof(OfflineShipmentLineAllocation.Product)}.{nameof(OfflineShipmentLine.Product.EggGrade)}",
        $"{nameof(OfflineShipment.OfflineShipmentLines)}.{nameof(OfflineShipmentLine.OfflineShipmentLineAllocations)}.{nameof(OfflineShipmentLineAllocation.Product)}.{nameof(OfflineShipmentLine.Product.EggProductionSystem)}",
        $"{nameof(OfflineShipment.OfflineShipmentLines)}.{nameof(OfflineShipmentLine.OfflineShipmentLineAllocations)}.{nameof(OfflineShipmentLineAllocation.Product)}.{nameof(OfflineShipmentLine.Product.PackagingMaterialType)}",
        $"{nameof(OfflineShipment.OfflineShipmentLines)}.{nameof(OfflineShipmentLine.OfflineShipmentLineAllocations)}.{nameof(OfflineShipmentLineAllocation.Product)}.{nameof(OfflineShipmentLine.Product.ProductEggSizeMappings)}",
        $"{nameof(OfflineShipment.OfflineShipmentLines)}.{nameof(OfflineShipmentLine.OfflineShipmentLineAllocations)}.{nameof(OfflineShipmentLineAllocation.Product)}.{nameof(OfflineShipmentLine.Product.ProductEggSizeMappings)}.{nameof(ProductEggSizeMapping.EggSize)}",
        $"{nameof(OfflineShipment.OfflineShipmentLines)}.{nameof(OfflineShipmentLine.OfflineShipmentLineAllocations)}.{nameof(OfflineShipmentLineAllocation.Product)}.{nameof(OfflineShipmentLine.Product.ProductPackagings)}",
        $"{nameof(OfflineShipment.OfflineShipmentLines)}.{nameof(OfflineShipmentLine.OfflineShipmentLineAllocations)}.{nameof(OfflineShipmentLineAllocation.Product)}.{nameof(OfflineShipmentLine.Product.ProductType)}",
        $"{nameof(OfflineShipment.OfflineShipmentLines)}.{nameof(OfflineShipmentLine.OfflineShipmentLineAllocations)}.{nameof(OfflineShipmentLineAllocation.Product)}.{nameof(OfflineShipmentLine.Product.ProductUoms)}",
        $"{nameof(OfflineShipment.OfflineShipmentLines)}.{nameof(OfflineShipmentLine.OfflineShipmentLineAllocations)}.{nameof(OfflineShipmentLineAllocation.Product)}.{nameof(OfflineShipmentLine.Product.ProductUoms)}.{nameof(ProductUom.UOM)}",
        $"{nameof(OfflineShipment.OfflineShipmentLines)}.{nameof(OfflineShipmentLine.OfflineShipmentLineAllocations)}.{nameof(OfflineShipmentLineAllocation.Product)}.{nameof(OfflineShipmentLine.Product.StockTrackingType)}",
        $"{nameof(OfflineShipment.OfflineShipmentLines)}.{nameof(OfflineShipmentLine.OfflineShipmentLineAllocations)}.{nameof(OfflineShipmentLineAllocation.Product)}.{nameof(OfflineShipmentLine.Product.UOM)}",
        $"{nameof(OfflineShipment.OfflineShipmentLines)}.{nameof(OfflineShipmentLine.OfflineShipmentLineAllocations)}.{nameof(OfflineShipmentLineAllocation.ProductPackaging)}",
        $"{nameof(OfflineShipment.OfflineShipmentLines)}.{nameof(OfflineShipmentLine.OfflineShipmentLineAllocations)}.{nameof(OfflineShipmentLineAllocation.UOM)}",
        $"{nameof(OfflineShipment.OriginLocation)}",
    ];

    /// <summary>
    /// Builds an SSCC from the extension digit, GS1 prefix, zero-padded serial and check digit. It
    /// reports success or a message instead of throwing. The company must carry a GS1 prefix, and
    /// each call that passes that check asks the counter for a new number.
    /// </summary>
    public static async Task<Result<string>> TryCreateSsccCodeAsync(
        Entities.Company company,
        ISequenceCounterService sequenceCounterService)
    {
        // The counter call and all formatting run inside this try, so any thrown exception becomes
        // a failed Result.
        try
        {
            // Checked before allocation, so a null, empty or whitespace prefix fails without
            // drawing a number from the counter; it also guards the Length use below.
            if (string.IsNullOrWhiteSpace(company.GS1Prefix))
                return Result<string>.Fail("O prefixo GS1 da empresa não está definido.");

            // The same value goes to the allocator with the prefix and is written as the first
            // digit of the body, so the counter and the code always agree on it.
            var extensionDigit = 9;
            // The counter receives both the prefix and the extension digit; the awaited result is
            // the serial that fills the remaining data digits.
            var sequence = await sequenceCounterService.AllocateNextSsccNumberAsync(company.GS1Prefix, extensionDigit);

            // SSCC: 17 data digits + 1 check digit = 18.
            const int gln17Length = 17;
            // Worked example: a 7-digit prefix leaves 17 - 1 - 7 = 9 serial digits, so extension,
            // prefix and serial together fill the 17 data positions; a longer prefix leaves a
            // shorter serial.
            var serialWidth = gln17Length - 1 - company.GS1Prefix.Length;
            // Builds a standard numeric format such as "D9". It left-pads with zeros to at least
            // that width but never truncates, so a serial with more digits than the width makes
            // the body longer.
            var serialDigits = $"D{serialWidth}";
            // With extension 9, prefix 1234567 and sequence 42 this gives 9 + 1234567 + 000000042
            // = 91234567000000042, seventeen digits.
            var body = $"{extensionDigit}{company.GS1Prefix}{sequence.ToString(serialDigits)}";
            // The check digit is computed over the 17-digit body only and added as the eighteenth
            // character.
            var check = GtinUtil.CalculateCheckDigit(body);
            return Result<string>.Success(body + check);
        }
        catch (Exception ex)
        {
            // Only the message survives; the exception type and stack trace do not reach the
            // caller, so a counter failure looks like any other failed Result.
            return Result<string>.Fail(ex.Message);
        }
    }
}
