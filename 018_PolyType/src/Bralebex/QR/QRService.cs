/*
 * Packs a list of documents into a numbered series of text chunks for QR codes, and rebuilds the
 * list from a complete series. Serializing runs MessagePack, then Brotli at top quality, then
 * Base45 text, and finally slices that text into parts of at most 1024 characters. Deserializing
 * undoes those steps in reverse. A series accepts parts in any order, refuses ones with a
 * mismatched total or a repeated number, and gives back its joined data only when parts 1 through
 * the total are all present.
 */
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Runtime.CompilerServices;
using Bralebex.Core;
using Bralebex.Core.Entities;
using Nerdbank.MessagePack;
using PolyType;

namespace Bralebex.QR;

// 1. The MessagePack Witness Requirements
[GenerateShapeFor<List<Document>>]
internal partial class Witness;

// 2. Main Facade
public class DocumentQRService
{
    private const int MaxChunkSize = 1024;

    /// <summary>
    /// One shared instance serves both directions, so bytes written by SerializeDocuments are read
    /// back with the same settings.
    /// </summary>
    private static readonly MessagePackSerializer Serializer = new MessagePackSerializer
    {
        SerializeDefaultValues = SerializeDefaultValuesPolicy.Required,
        PreserveReferences = ReferencePreservationMode.RejectCycles,
        PerfOverSchemaStability = true,
    }.WithHiFiDateTime();

    // --- CORE DATA MAPPING METHODS ---

    public QRCodeSeries SerializeDocuments(List<Document> documents)
    {
        byte[] msgPackData = Serializer.Serialize<List<Document>, Witness>(documents);
        
        byte[] compressedData = CompressData(msgPackData);
        
        string base45Data = SimpleBase.Base45.Default.Encode(compressedData);

        // Ceiling division: 2500 characters gives (2500 + 1023) / 1024 = 3 parts, the last holding
        // 452; empty text gives 0 and the loop adds no parts.
        int totalParts = (base45Data.Length + MaxChunkSize - 1) / MaxChunkSize;
        var series = new QRCodeSeries();
        int index = 0;
        int part = 1;

        while (index < base45Data.Length)
        {
            // Math.Min shortens only the final chunk so Substring stays within the string.
            string chunk = base45Data.Substring(index, Math.Min(MaxChunkSize, base45Data.Length - index));
            series.AddPart(new QRCodePart(partNumber: part, totalParts: totalParts, data: chunk));
            
            index += MaxChunkSize;
            part++;
        }

        return series;
    }

    public List<Document> DeserializeDocuments(QRCodeSeries qrCodeSeries)
    {
        string base45Data = qrCodeSeries.GetData();
        byte[] compressedData = SimpleBase.Base45.Default.Decode(base45Data.AsSpan());
        
        byte[] msgPackData = DecompressData(compressedData);
        
        // A null result becomes an empty list rather than null.
        return Serializer.Deserialize<List<Document>, Witness>(msgPackData) ?? [];
    }

    private static byte[] CompressData(byte[] data)
    {
        // The buffer is sized to Brotli's worst case, so running out of space is not a normal
        // failure path.
        byte[] compressedBuffer = new byte[BrotliEncoder.GetMaxCompressedLength(data.Length)];
        
        if (!BrotliEncoder.TryCompress(data, compressedBuffer, out int compressedSize, quality: 11, window: 24))
        {
            throw new InvalidOperationException("Internal Brotli compression error.");
        }

        // The buffer is trimmed to the bytes actually written, and the copy is skipped when they
        // fill it exactly.
        return compressedSize == compressedBuffer.Length ? compressedBuffer : compressedBuffer[..compressedSize];
    }

    private static byte[] DecompressData(byte[] compressedData)
    {
        // WebAssembly has no native Brotli (BrotliStream throws there), so the browser decodes
        // with the managed port.
        if (OperatingSystem.IsBrowser())
            return BrotliSharpLib.Brotli.DecompressBuffer(compressedData, 0, compressedData.Length);

        using var compressedStream = new MemoryStream(compressedData);
        using var brotliStream = new BrotliStream(compressedStream, CompressionMode.Decompress);
        using var outputStream = new MemoryStream();
        
        brotliStream.CopyTo(outputStream);
        return outputStream.ToArray();
    }
}


public class QRCodePart
{
    public int PartNumber { get; }
    public int TotalParts { get; }
    public string Data { get; }
    /// <summary>
    /// Part 2 of 3 with data "AB" renders as "Q1:2:3:AB".
    /// </summary>
    public string Code => $"Q1:{PartNumber}:{TotalParts}:{Data}";

    public QRCodePart(int partNumber, int totalParts, string data)
    {
        if (partNumber <= 0) throw new ArgumentOutOfRangeException(nameof(partNumber));
        if (totalParts <= 0) throw new ArgumentOutOfRangeException(nameof(totalParts));
        // Valid numbers run from 1 to totalParts inclusive.
        if (partNumber > totalParts) throw new ArgumentOutOfRangeException(nameof(partNumber));

        PartNumber = partNumber;
        TotalParts = totalParts;
        Data = data;
    }
}

public class QRCodeSeries
{
    private readonly List<QRCodePart> parts = [];

    public bool AddPart(QRCodePart part)
    {
        // The first part added fixes the total that every later part must match.
        if (parts.Count > 0 && part.TotalParts != parts[0].TotalParts) return false;
        if (parts.Any(p => p.PartNumber == part.PartNumber)) return false;

        parts.Add(part);
        return true;
    }

    public bool IsComplete()
    {
        if (parts.Count == 0) return false;

        var expectedTotal = parts[0].TotalParts;
        if (parts.Count != expectedTotal) return false;

        // Sorting lets parts scanned out of order still match the sequence 1..total.
        return parts.Select(p => p.PartNumber).OrderBy(n => n).SequenceEqual(Enumerable.Range(1, expectedTotal));
    }

    public int CountParts() => parts.Count;

    public int TotalExpectedParts() => parts.Count == 0 ? 0 : parts[0].TotalParts;

    /// <summary>
    /// Returns the backing list itself, so changes to it change this series.
    /// </summary>
    public List<QRCodePart> GetParts() => parts;

    public string GetData()
    {
        if (!IsComplete()) throw new InvalidOperationException("QR code series is not complete.");

        var sb = new StringBuilder(parts.Sum(p => p.Data.Length));
        // Chunks are joined in part order, regardless of the order they were added.
        foreach (var part in parts.OrderBy(p => p.PartNumber))
        {
            sb.Append(part.Data);
        }
        return sb.ToString();
    }
}
