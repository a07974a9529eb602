/*
 * Times one operation from construction to Finish() with a single Stopwatch, storing each
 * checkpoint as an Entry holding its elapsed milliseconds, a label and optional tags. The
 * constructor records a "start" entry, each Mark() appends in call order, and Finish() appends
 * "end", stops the clock and hands back the same list inside a PerfTraceResult. For example, a
 * trace created at 0 ms, marked "parsed" at 12.5 ms and finished at 40 ms yields entries start≈0,
 * parsed 12.5, end 40 and TotalMs≈40.
 */
using System.Diagnostics;

namespace Bralebex.Core.Diagnostics
{
    /// <summary>
    /// Lightweight timing trace for end-to-end performance measurement.
    /// Create one per operation (e.g., save), use Mark() at checkpoints,
    /// then call Finish() to get the complete trace.
    /// </summary>
    public sealed class PerfTrace
    {
        /// <summary>
        /// Formatted with "N": 32 hex digits, no hyphens.
        /// </summary>
        public string TraceId { get; } = Guid.NewGuid().ToString("N");

        public string Name { get; }

        private readonly Stopwatch _sw = Stopwatch.StartNew();
        private readonly List<Entry> _entries = new(32);

        public PerfTrace(string name, params (string key, string value)[] tags)
        {
            Name = name;
            // The stopwatch is already running from its field initializer, so "start" lands near 0
            // ms.
            Mark("start", tags);
        }

        public void Mark(string label, params (string key, string value)[] tags)
        {
            // Null or empty tags store null rather than an empty dictionary; duplicate tag keys
            // make ToDictionary throw ArgumentException.
            _entries.Add(new Entry
            {
                ElapsedMs = _sw.Elapsed.TotalMilliseconds,
                Label = label,
                Tags = tags != null && tags.Length > 0 ? tags.ToDictionary(x => x.key, x => x.value) : null
            });
        }

        public PerfTraceResult Finish(params (string key, string value)[] tags)
        {
            Mark("end", tags);
            // Stopping after the "end" mark freezes Elapsed, so TotalMs is at least the end
            // entry's time.
            _sw.Stop();
            return new PerfTraceResult
            {
                TraceId = TraceId,
                Name = Name,
                TotalMs = _sw.Elapsed.TotalMilliseconds,
                Entries = _entries,
            };
        }

        public sealed class Entry
        {
            public double ElapsedMs { get; set; }
            public string Label { get; set; } = "";
            public Dictionary<string, string>? Tags { get; set; }
        }

        public sealed class PerfTraceResult
        {
            public string TraceId { get; set; } = "";
            public string Name { get; set; } = "";
            public double TotalMs { get; set; }
            public List<Entry> Entries { get; set; } = new();
        }
    }
}
