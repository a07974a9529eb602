/*
 * Identifies what a scanned barcode text refers to and returns a BarcodeParseResult saying its
 * kind and the matched ids. ProcessOutgoing tries a GS1 parse first, then the "001…*" box QR
 * layout, then local lookups (handling unit, product barcode, product reference), and finally
 * reports Unknown. ProcessIncoming does the reverse: it tries local product lookups first
 * (supplier reference only when a supplier id is given), then GS1, with no box QR or handling-unit
 * step. GS1 parsing goes through the injected encoder, and product and handling-unit lookups go
 * through the injected services.
 */
using Bralebex.Client.Interfaces;
using Bralebex.Core.Interfaces;

namespace Bralebex.Client.Processors;

public sealed class BarcodeProcessor
{
    private readonly IGS1Encoder _gs1Encoder;
    private readonly IHandlingUnitService _handlingUnitService;
    private readonly IProductService _productService;

    public BarcodeProcessor(IGS1Encoder gs1Encoder, IHandlingUnitService handlingUnitService, IProductService productService)
    {
        _gs1Encoder = gs1Encoder;
        _handlingUnitService = handlingUnitService;
        _productService = productService;
    }
    
    /// <summary>
    /// Only forwards to the encoder's own initialisation; the class keeps no other state to set up.
    /// </summary>
    public async Task InitializeAsync()
    {
        await _gs1Encoder.InitializeAsync();
    }

    /// <summary>
    /// Each step returns as soon as it matches, so a text that parses as GS1 never reaches the box
    /// QR or local lookups.
    /// </summary>
    public async Task<BarcodeParseResult> ProcessOutgoing(string barcodeText)
    {
        // Empty and whitespace-only text are rejected with ArgumentNullException too, not only
        // null.
        if (string.IsNullOrWhiteSpace(barcodeText)) throw new ArgumentNullException(nameof(barcodeText));

        // 1. GS1 check
        var gs1Data = await TryProcessGS1Async(barcodeText);
        if (gs1Data != null)
        {
            Guid? productId = null;
            Guid? productPackagingId = null;
            // The AI 01 GTIN is preferred, and the AI 02 contained-item GTIN is used only when AI
            // 01 is absent.
            var gtin = gs1Data.Gtin ?? gs1Data.TradeItemGtin;
            if (!string.IsNullOrWhiteSpace(gtin))
            {
                // Packagings are loaded with the product so the packaging whose GTIN matched can
                // be picked out below.
                var product = await _productService.FindByPackagingGTINAsync(gtin, ["ProductPackagings"]);
                if (product != null)
                {
                    productId = product.Id;
                    // Both sides are left-padded to 14 digits so shorter GTIN forms compare equal,
                    // e.g. "12345678" and "00000012345678" both become "00000012345678".
                    var pp = product.ProductPackagings?.FirstOrDefault(pp => pp.GTIN.PadLeft(14, '0') == gtin.PadLeft(14, '0'));
                    productPackagingId = pp?.Id;
                }
            }
            
            return new BarcodeParseResult()
            {
                BarcodeType = BarcodeType.GS1, 
                ProductId = productId,
                ProductPackagingId = productPackagingId,
                Gs1Data = gs1Data
            };
        }

        // Reached only when the GS1 parse produced no fields.
        var draralixBoxData = TryProcessDraralixBoxQr(barcodeText);
        if (draralixBoxData != null)
        {
            // The local names are the reverse of the result fields they are assigned to, so
            // ProductId still receives product.Id and ProductPackagingId receives the packaging's
            // Id, the same as in the GS1 branch.
            Guid? productPackagingId = null;
            Guid? productId = null;
            var gtin = draralixBoxData.Gtin;
            if (!string.IsNullOrWhiteSpace(gtin))
            {
                var product = await _productService.FindByPackagingGTINAsync(gtin, ["ProductPackagings"]);
                if (product != null)
                {
                    productPackagingId = product.Id;
                    var pp = product.ProductPackagings?.FirstOrDefault(pp => pp.GTIN.PadLeft(14, '0') == gtin.PadLeft(14, '0'));
                    productId = pp?.Id;
                }
            }
            
            return new BarcodeParseResult()
            {
                BarcodeType = BarcodeType.DraralixBoxQR, 
                ProductId = productPackagingId,
                ProductPackagingId = productId,
                DraralixBoxQrData = draralixBoxData
            };
        }
        
        // 2. Local checks: HU, Product (product barcode, product reference)

        // 2.1 HU
        var localRecordResult = await FindOutgoingLocalProduct(barcodeText);
        // A null here means none of the three local lookups matched.
        if (localRecordResult != null) return localRecordResult;

        // 3. Not found, return unknown barcode
        return new BarcodeParseResult()
        {
            BarcodeType = BarcodeType.Unknown
        };
    }

    /// <summary>
    /// The supplier id narrows both the supplier-reference lookup and the GTIN-to-product lookup;
    /// without it a GS1 result carries no ProductId.
    /// </summary>
    public async Task<BarcodeParseResult> ProcessIncoming(string barcodeText, Guid? supplierId = null)
    {
        Console.WriteLine($"Processing incoming barcode '{barcodeText}' for supplierId '{supplierId}'");
        
        if (string.IsNullOrWhiteSpace(barcodeText)) throw new ArgumentNullException(nameof(barcodeText));
        
        // 1. Local checks: Product (by barcode or by product reference)
        Console.WriteLine("Searching incoming local product...");
        var localProductResult = await FindIncomingLocalProduct(barcodeText, supplierId);
        if (localProductResult != null) return localProductResult;

        // 2. GS1 check
        Console.WriteLine("Trying to process GS1...");
        var gs1Data = await TryProcessGS1Async(barcodeText);
        Console.WriteLine("GS1 data: " + (gs1Data == null ? "null" : "found"));
        if (gs1Data != null)
        {
            Guid? productId = null;
            var gtin = gs1Data.Gtin ?? gs1Data.TradeItemGtin;
            // Only product.Id is resolved here; ProductPackagingId is never set on the incoming
            // GS1 path.
            if (supplierId != null && !string.IsNullOrWhiteSpace(gtin))
                productId = (await _productService.FindBySupplierGTINAsync(supplierId.Value, gtin))?.Id;
            
            return new BarcodeParseResult()
            {
                BarcodeType = BarcodeType.GS1, 
                ProductId = productId,
                Gs1Data = gs1Data
            };
        }

        // 3. No match for barcodeText
        return new BarcodeParseResult() { BarcodeType = BarcodeType.Unknown };
    }

    /// <summary>
    /// Accepts only text that starts with "001" and ends with "*", and whose body between them
    /// splits on '!' into exactly 11 fields; anything else returns null so the caller moves on.
    /// </summary>
    private static DraralixBoxQrData? TryProcessDraralixBoxQr(string barcodeText)
    {
        if (!barcodeText.StartsWith("001", StringComparison.Ordinal) ||
            !barcodeText.EndsWith("*", StringComparison.Ordinal))
            return null;

        // Drops the 3-character prefix and the trailing '*'. For example, a 20-character text
        // yields characters 3 to 18, which is 16 characters.
        var draralixBoxDataString = barcodeText.Substring(3, (barcodeText.Length - 1) - 3);
        var draralixBoxDataFields = draralixBoxDataString.Split('!');

        // "001*" leaves an empty body, which splits into a single field and is rejected here.
        if (draralixBoxDataFields.Length != 11)
            return null;

        // Text fields are trimmed. An unparseable date becomes DateTime.MinValue and an
        // unparseable quantity becomes 0, rather than rejecting the whole code.
        var result = new DraralixBoxQrData
        {
            Gtin = draralixBoxDataFields[0].Trim(),
            LotCode = draralixBoxDataFields[1].Trim(),
            BestBeforeDate = TryParseDateTimeDraralixQr(draralixBoxDataFields[2])
                ?? DateTime.MinValue,
            Quantity = TryParseInt(draralixBoxDataFields[3]) ?? 0,
            GradingOperatorCode = draralixBoxDataFields[4].Trim(),
            PackingOperatorCode = draralixBoxDataFields[5].Trim(),
            ProductionBatchDocumentCode = draralixBoxDataFields[6].Trim(),
            OperatorCode = draralixBoxDataFields[7].Trim(),
            LaneNumber = draralixBoxDataFields[8].Trim(),
            BoxCode = draralixBoxDataFields[9].Trim(),
            ProductName = draralixBoxDataFields[10].Trim()
        };
        
        return result;
    }

    private static DateTime? TryParseDateTimeGs1(string? s)
    {
        if (string.IsNullOrWhiteSpace(s)) return null;
        // Needs exactly six digits with no surrounding whitespace; a day of "00" is not a valid
        // day for TryParseExact, so such a value yields null.
        if (!DateTime.TryParseExact(s, "yyMMdd", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out var dt)) return null;
        return dt;
    }

    private static DateTime? TryParseDateTimeDraralixQr(string? s)
    {
        if (string.IsNullOrWhiteSpace(s)) return null;
        // Expects day-month-year with dashes, e.g. "05-11-2030"; any other layout yields null.
        if (!DateTime.TryParseExact(s, "dd-MM-yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out var dt)) return null;
        return dt;
    }
    
    private static int? TryParseInt(string? s)
    {
        if (string.IsNullOrWhiteSpace(s)) return null;
        // NumberStyles.Number allows surrounding spaces, a sign and thousands separators, so "
        // 1,000 " gives 1000; a non-zero fraction such as "12.5" fails and gives null.
        if (!int.TryParse(s, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out var i)) return null;
        return i;
    }

    // Try to parse GS1 using IGS1Encoder.TryParse
    private async Task<Gs1Data?> TryProcessGS1Async(string barcodeText)
    {
        var parsed = await _gs1Encoder.TryParse(barcodeText);
        // An empty result means the encoder recognised no application identifiers, and null sends
        // the caller on to its next check.
        if (parsed.Count == 0) return null;
        // Each field reads one application-identifier key; a key absent from the result leaves
        // that field null.
        var gs1 = new Gs1Data
        {
            Sscc = parsed.GetValueOrDefault("00"),
            Gtin = parsed.GetValueOrDefault("01"),
            TradeItemGtin = parsed.GetValueOrDefault("02"),
            BatchOrLot = parsed.GetValueOrDefault("10"),
            ProductionDate = TryParseDateTimeGs1(parsed.GetValueOrDefault("11")),
            PackagingDate = TryParseDateTimeGs1(parsed.GetValueOrDefault("13")),
            BestBeforeDate = TryParseDateTimeGs1(parsed.GetValueOrDefault("15")),
            ExpirationDate = TryParseDateTimeGs1(parsed.GetValueOrDefault("17")),
            SerialNumber = parsed.GetValueOrDefault("21"),
            VariableCount = TryParseInt(parsed.GetValueOrDefault("30")),
            TradeItemCount = TryParseInt(parsed.GetValueOrDefault("37"))
        };
        return gs1;
    }

    /// <summary>
    /// The first match wins in the order handling-unit label, product barcode, product reference;
    /// null lets ProcessOutgoing fall back to Unknown.
    /// </summary>
    private async Task<BarcodeParseResult?> FindOutgoingLocalProduct(string barcodeText)
    {
        // HU by HuCode
        var hu = await _handlingUnitService.FindByLabelCodeAsync(barcodeText);
        if (hu != null)
            return new BarcodeParseResult()
            {
                BarcodeType = BarcodeType.HandlingUnit,
                HandlingUnitId = hu.Id
            };

        // Product by barcode
        var productBarcode = await _productService.FindByBarcodeAsync(barcodeText);
        if (productBarcode != null)
            return new BarcodeParseResult()
            {
                BarcodeType = BarcodeType.ProductBarcode,
                ProductId = productBarcode.Id
            };

        // Product by product reference
        var productReference = await _productService.FindByReferenceAsync(barcodeText);
        if (productReference != null)
            return new BarcodeParseResult()
            {
                BarcodeType = BarcodeType.ProductReference,
                ProductId = productReference.Id
            };
        
        return null;
    }

    private async Task<BarcodeParseResult?> FindIncomingLocalProduct(string barcodeText, Guid? supplierId)
    {
        Console.WriteLine($"Searching incoming local product for barcode '{barcodeText}' and supplierId '{supplierId}'");
        
        // The supplier-reference lookup runs first and only when a supplier id is given, so a
        // supplier's own code takes precedence over a shared product barcode.
        if (supplierId != null)
        {
            var productSupplierReference = await _productService.FindBySupplierReferenceAsync(supplierId.Value, barcodeText);
            if (productSupplierReference != null)
            {
                Console.WriteLine("Found product by supplier reference: " + productSupplierReference.Name);
                return new BarcodeParseResult()
                {
                    BarcodeType = BarcodeType.SupplierReference,
                    ProductId = productSupplierReference.Id
                };
            }
        }
        
        Console.WriteLine("Searching by handling unit...");
        
        // Product by barcode
        var productBarcode = await _productService.FindByBarcodeAsync(barcodeText);
        if (productBarcode != null)
        {
            Console.WriteLine("Found product by barcode: " + productBarcode.Name);
            return new BarcodeParseResult()
            {
                BarcodeType = BarcodeType.ProductBarcode,
                ProductId = productBarcode.Id
            };
        }
        
        Console.WriteLine("Searching by product reference...");
        // Product by product reference
        var productReference = await _productService.FindByReferenceAsync(barcodeText);
        Console.WriteLine("Product by reference search result: " + (productReference == null ? "null" : productReference.Name));
        if (productReference != null)
            return new BarcodeParseResult()
            {
                BarcodeType = BarcodeType.ProductReference,
                ProductId = productReference.Id
            };
        
        // Null makes ProcessIncoming go on to the GS1 check.
        return null;
    }
}
