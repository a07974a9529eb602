/*
 * Inclusive date interval; the constructor rejects an end that falls before the start.
 */
using System.Linq.Expressions;

namespace Bralebex.UI.Wpf.Models;

public readonly record struct DateRange
{
    public DateRange(DateOnly start, DateOnly end)
    {
        if (end < start)
        {
            throw new ArgumentOutOfRangeException(nameof(end), "End must be on or after Start.");
        }

        Start = start;
        End = end;
    }

    public DateRange(DateOnly date)
        : this(date, date)
    {
    }

    public DateOnly Start { get; }

    public DateOnly End { get; }

    public bool Contains(DateOnly date) => date >= Start && date <= End;

    public bool Intersects(DateRange other) => Start <= other.End && other.Start <= End;

    /// <summary>
    /// The overlap runs from the later start to the earlier end. Ranges 1..10 and 5..20 give 5..10,
    /// while 1..3 and 5..8 give start 5 and end 3, so the result is null.
    /// </summary>
    public DateRange? Intersect(DateRange other)
    {
        DateOnly start = Start > other.Start ? Start : other.Start;
        DateOnly end = End < other.End ? End : other.End;

        return end < start ? null : new DateRange(start, end);
    }

    /// <summary>
    /// A single-day range prints as one date, otherwise as start..end.
    /// </summary>
    public override string ToString() => Start == End
        ? Start.ToString()
        : $"{Start}..{End}";
}
