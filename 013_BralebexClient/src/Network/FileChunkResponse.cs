namespace Bralebex.Core.Network;

/// <summary>
/// One piece of a file sent as a stream: the bytes in Base64, the running byte count, and on the
/// first piece the file name and size, on the last the SHA-256 of the whole file (hex, upper case).
/// </summary>
public class FileChunkResponse
{
    public string FileName { get; set; } = string.Empty;
    public string EncodedChunk { get; set; } = string.Empty;
    public long TotalBytes { get; set; }
    public long ProcessedBytes { get; set; }
    public bool IsFirst { get; set; }
    public bool IsLast { get; set; }
    public string Checksum { get; set; } = string.Empty;
}
