/*
 * Data holders for the outcome of a barcode read. BarcodeParseResult names the barcode type and
 * can carry entity ids, GS1 fields in Gs1Data, or box QR fields in DraralixBoxQrData.
 */
using System;
using Bralebex.Core.Entities;

namespace Bralebex.Client.Processors;

/// <summary>
/// Every member is required, so an object initializer must set all eleven, or the compiler rejects
/// it.
/// </summary>
public sealed class DraralixBoxQrData
{
    public required string Gtin { get; set; }
    public required string LotCode { get; set; }
    public required DateTime BestBeforeDate { get; set; }
    public required int Quantity { get; set; }
    public required string GradingOperatorCode { get; set; }
    public required string PackingOperatorCode { get; set; }
    public required string ProductionBatchDocumentCode { get; set; }
    public required string OperatorCode { get; set; }
    public required string LaneNumber { get; set; }
    public required string BoxCode { get; set; }
    public required string ProductName { get; set; }
}

public sealed class Gs1Data
{
    /// <summary>
    /// All members are nullable and init-only: they can be set only in an initializer, and any left
    /// out stay null.
    /// </summary>
    public string? Sscc { get; init; }

    public string? Gtin { get; init; }

    public string? TradeItemGtin { get; init; }

    public string? BatchOrLot { get; init; }

    public DateTime? ProductionDate { get; init; }

    public DateTime? PackagingDate { get; init; }

    public DateTime? BestBeforeDate { get; init; }

    public DateTime? ExpirationDate { get; init; }

    public string? SerialNumber { get; init; }

    public int? VariableCount { get; init; }

    public int? TradeItemCount { get; init; }
}

public sealed class BarcodeParseResult
{
    /// <summary>
    /// Only BarcodeType is required; the ids and both payload objects may stay null.
    /// </summary>
    public required BarcodeType BarcodeType { get; init; }

    public Guid? HandlingUnitId { get; init; }
    public Guid? ProductId { get; init; }
    public Guid? ProductPackagingId { get; init; }

    public Gs1Data? Gs1Data { get; init; }

    public DraralixBoxQrData? DraralixBoxQrData { get; init; }
}
