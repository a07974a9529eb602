/*
 * Round-trips documents through the QR series format. DocumentQRService.SerializeDocuments turns a
 * document list into parts whose codes carry a "Q1:<part>:<total>:" header, and Scan parses such
 * text back into a QRCodePart. A QRCodeSeries collects the parts until DeserializeDocuments can
 * rebuild the list. The second test checks that the series refuses bad parts and that decoding an
 * incomplete series throws.
 */
using Bralebex.Core.Entities;
using Bralebex.QR;

namespace Bralebex.Tests;

public class DocumentQRServiceTests
{
    /// <summary>
    /// Builds two documents, the first with a long reference so that one QR part cannot hold it.
    /// Ids are new on each call, so each test compares against its own list.
    /// </summary>
    private static List<Document> Documents() =>
    [
        new Document
        {
            Id = Guid.NewGuid(),
            DocumentTypeCode = "GT",
            Number = 12,
            Date = new DateTime(2025, 3, 7, 10, 30, 0, DateTimeKind.Utc),
            // Random hex hardly compresses, so the series needs more than one part.
            SupplierDocumentReference = string.Concat(Enumerable.Range(0, 80).Select(_ => Guid.NewGuid().ToString("N"))),
        },
        new Document { Id = Guid.NewGuid(), DocumentTypeCode = "GR", Number = 3, Date = new DateTime(2025, 3, 6, 0, 0, 0, DateTimeKind.Utc) },
    ];

    // Reads a scanned "Q1:<part>:<total>:<data>" text; the data may hold colons.
    private static QRCodePart Scan(string code)
    {
        // The limit of 4 keeps any colons in the data inside fields[3]; fields[0], the "Q1" tag,
        // is not checked.
        var fields = code.Split(':', 4);
        return new QRCodePart(int.Parse(fields[1]), int.Parse(fields[2]), fields[3]);
    }

    [Fact]
    public void Documents_SplitIntoQ1Parts_JoinBackEqual()
    {
        var service = new DocumentQRService();
        var documents = Documents();

        var parts = service.SerializeDocuments(documents).GetParts();
        Assert.True(parts.Count > 1);
        Assert.All(parts, p => Assert.StartsWith($"Q1:{p.PartNumber}:{parts.Count}:", p.Code));

        // Scanned in reverse order.
        var scanned = new QRCodeSeries();
        foreach (var part in Enumerable.Reverse(parts))
            Assert.True(scanned.AddPart(Scan(part.Code)));
        Assert.True(scanned.IsComplete());

        var result = service.DeserializeDocuments(scanned);

        // The comparison runs in order, so the decoded list must keep the serialized document
        // order as well as each field, including the UTC Date.
        Assert.Equal(
            documents.Select(d => (d.Id, d.DocumentTypeCode, d.Number, d.Date, d.SupplierDocumentReference)),
            result.Select(d => (d.Id, d.DocumentTypeCode, d.Number, d.Date, d.SupplierDocumentReference)));
    }

    [Fact]
    public void IncompleteSeries_IsReportedAndNotDecoded()
    {
        var service = new DocumentQRService();
        var parts = service.SerializeDocuments(Documents()).GetParts();

        var scanned = new QRCodeSeries();
        scanned.AddPart(Scan(parts[^1].Code));
        // A repeated part and a part of another series are refused.
        Assert.False(scanned.AddPart(Scan(parts[^1].Code)));
        // The total of parts.Count + 1 differs from the total the first accepted part set, which
        // marks this part as belonging to another series.
        Assert.False(scanned.AddPart(new QRCodePart(1, parts.Count + 1, "X")));

        Assert.False(scanned.IsComplete());
        Assert.Equal(1, scanned.CountParts());
        // The expected total comes from the one accepted part, so it is known before the series is
        // complete.
        Assert.Equal(parts.Count, scanned.TotalExpectedParts());
        Assert.Throws<InvalidOperationException>(() => service.DeserializeDocuments(scanned));
    }
}
