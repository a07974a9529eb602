/*
 * Appends timestamped lines to "ef-sql.log" in the working directory through one lazily opened,
 * auto-flushing writer shared process-wide and wrapped for thread-safe writes.
 */
using System;
using System.IO;

namespace Bralebex.Persistence.Util;

public static class EfSqlFileLogger
{
    private static readonly object _lock = new();
    private static StreamWriter? _writer;
    private static TextWriter? _synchronizedWriter;

    public static TextWriter Writer
    {
        get
        {
            // The lock keeps concurrent first callers from opening the file twice.
            lock (_lock)
            {
                if (_writer == null)
                {
                    _writer = new StreamWriter(
                        File.Open("ef-sql.log", FileMode.Append, FileAccess.Write, FileShare.ReadWrite))
                    {
                        AutoFlush = true
                    };
                }

                return _synchronizedWriter ??= TextWriter.Synchronized(_writer);
            }
        }
    }

    public static void WriteLine(string line)
    {
        // The "O" format gives a round-trip local timestamp with its offset.
        Writer.WriteLine($"{DateTime.Now:O} {line}");
    }
}
