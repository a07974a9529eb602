/*
 * Enumerates barcode kinds. Unknown is the first member, so it is the enum's default value.
 */
using System.Collections.Frozen;

namespace Bralebex.Client.Processors;

public enum BarcodeType
{
    Unknown,
    GS1,
    HandlingUnit,
    ProductReference,
    ProductBarcode,
    SupplierReference,
    DraralixBoxQR
}
